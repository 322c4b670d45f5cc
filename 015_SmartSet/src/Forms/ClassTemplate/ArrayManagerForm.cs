/*
 * Provides a tabbed editor for one array-manager object on a device, with all device traffic going
 * through arrayManagerClass and the dlmsOper handed to the second constructor. The first tab keeps
 * a local list of array_object_list rows: Add, Modify and Del edit it, Read fills it from the
 * device, and Set sends it back. Each row's Tag holds the definition object, and Set rebuilds the
 * list from those Tags rather than from the displayed text. The other tabs run methods 1 to 5
 * (count, retrieve range, insert, update, remove), and the selected array_object_id decides the
 * shape of each entry: a display-format struct, a navigation-item struct or a single byte. Button
 * handlers wrap their work in Global.Start/Global.End and report through ShowStatusText. On Load,
 * the rights list in arrayManagerClass decides which tabs and buttons stay visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SmartSet.Common;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Uses members it does not declare (panel1, tabControl1, tabPage1, btn_read, btn_Set,
    /// ShowStatusText), so these come from the TabPageForm base. tabPage1 is reused here as the
    /// array_object_list tab.
    /// </summary>
    public class ArrayManagerForm : SmartSet.Forms.Read.TabPageForm
    {
        /// <summary>
        /// Passed to every arrayManagerClass call. After a failed call, its
        /// GetClassDLMS.ErrorMessage supplies the text shown to the user.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Holds array_object_list, the rights list lstRight and the device methods. Every
        /// operation below checks it for null first and does nothing when it is null.
        /// </summary>
        private ArrayManagerClass arrayManagerClass;
        /// <summary>
        /// Leaves dlmsOper and arrayManagerClass null. With this constructor, the read, set and
        /// method operations pass their null guards without doing any work.
        /// </summary>
        public ArrayManagerForm()
        {
            InitializeComponent();
            

        }
        /// <summary>
        /// Only disposed in Dispose when it is non-null.
        /// </summary>
        private IContainer components;
        private GroupBox gbarray_object_list;
        private Panel panel3;
        /// <summary>
        /// Holds the local array_object_list rows in the columns No., array_object_id, class_id,
        /// logical_name, attribute_index and Description. Each item's Tag carries the
        /// array_object_list_definition that Set_array_object_list sends.
        /// </summary>
        private ListView lvarray_object_list;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        /// <summary>
        /// Detail panel with the Add, Modify and Del inputs. DoComponentRights hides it under
        /// read-only rights, so the list can then be viewed but not edited.
        /// </summary>
        private Panel pnlarray_object_list_Detail;
        private Button btnDel_array_object_list;
        private Button btnModify_array_object_list;
        private Button btnAdd_array_object_list;
        private Label lbarray_object_id;
        private Panel panel5;
        private Button btnRead_array_object_list;
        private Button btnSet_array_object_list;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private TextBox txattribute_index;
        private Label lbattribute_index;
        private TextBox txlogical_name;
        private Label lblogical_name;
        private TextBox txclass_id;
        private Label lbclass_id;
        private Button btnExport;
        private TabPage pagretrieve_number_of_entries;
        private GroupBox gbretrieve_number_of_entries;
        private Button btnretrieve_number_of_entries;
        private Label lbMethod1_array_object_id;
        private TabPage pagretrieve_entries;
        private GroupBox gbMethodId2;
        private TextBox txMethodId2_to_entry;
        private Label lbMethodId2_to_entry;
        private TextBox txMethodId2_from_entry;
        private Label lbMethodId2_from_entry;
        private Button btnretrieve_entries;
        private Label lbMethodId2_array_object_id;
        private TabPage paginsert_entry;
        private TabPage pagupdate_entry;
        private TabPage pagremove_entries;
        private GroupBox gbMethod1_numberofentries;
        /// <summary>
        /// Read-only result box for method 1. It receives the count as decimal text.
        /// </summary>
        private TextBox txMethod1_numberofentries;
        private Label lbMethod1_numberofentries;
        private GroupBox gbMethod1_array_object_id;
        private GroupBox gbMethodId2_Returns;
        /// <summary>
        /// Result list for method 2. retrieve_entries_ShowResult clears its columns and rebuilds
        /// them for each call according to the type of the returned entries.
        /// </summary>
        private ListView lvMethodId2_Returns;
        private ColumnHeader columnHeader6;
        private Panel panel2;
        private GroupBox gbMethod3;
        private GroupBox gbMethod3_0_DispFormat_Table27;
        private TextBox txMethod3_SpecialSymbol;
        private Label lbMethod3_SpecialSymbol;
        private TextBox txMethod3_Text;
        private Label lbMethod3_Text;
        private TextBox txMethod3_SpecialInstruction;
        private Label lbMethod3_SpecialInstruction;
        private TextBox txMethod3_Divide;
        private Label lbMethod3_Divide;
        private TextBox txMethod3_SpecialMessage;
        private Label lbMethod3_SpecialMessage;
        private TextBox txMethod3_DispFormat_MessageID;
        private Label lbMethod3_DispFormat_MessageID;
        private TextBox txMethod3_entry_number;
        private Label lbMethod3_entry_number;
        private Label lbMethod3_array_object_id;
        private GroupBox gbMethod3_1_DispNaviItem_Table74;
        private TextBox txMethod3_ControlWord;
        private Label lbMethod3_ControlWord;
        private TextBox txMethod3_E_TimeOut;
        private Label lbMethod3_E_TimeOut;
        private TextBox txMethod3_E_LP;
        private Label lbMethod3_E_LP;
        private TextBox txMethod3_E_SP;
        private Label lbMethod3_E_SP;
        private TextBox txMethod3_DispNaviItem_MessageID;
        private Label lbMethod3_DispNaviItem_MessageID;
        private Button btninsert_entry;
        private GroupBox gbMethod4;
        private GroupBox gbMethod4_0_DispFormat_Table27;
        private TextBox txMethod4_ClassID;
        private Label lbMethod4_ClassID;
        private TextBox txMethod4_SpecialSymbol;
        private Label lbMethod4_SpecialSymbol;
        private TextBox txMethod4_Text;
        private Label lbMethod4_Text;
        private TextBox txMethod4_SpecialInstruction;
        private Label lbMethod4_SpecialInstruction;
        private TextBox txMethod4_Divide;
        private Label lbMethod4_Divide;
        private TextBox txMethod4_SpecialMessage;
        private Label lbMethod4_SpecialMessage;
        private TextBox txMethod4_DispFormat_MessageID;
        private Label lbMethod4_DispFormat_MessageID;
        private TextBox txMethod4_entry_number;
        private Label lbMethod4_entry_number;
        private Label lbMethod4_array_object_id;
        private GroupBox gbMethod4_1_DispNaviItem_Table74;
        private TextBox txMethod4_ControlWord;
        private Label lbMethod4_ControlWord;
        private TextBox txMethod4_E_TimeOut;
        private Label lbMethod4_E_TimeOut;
        private TextBox txMethod4_E_LP;
        private Label lbMethod4_E_LP;
        private TextBox txMethod4_E_SP;
        private Label lbMethod4_E_SP;
        private TextBox txMethod4_DispNaviItem_MessageID;
        private Label lbMethod4_DispNaviItem_MessageID;
        private Button btnupdate_entry;
        private GroupBox gbremove_entries;
        private Panel pnlremove_entries;
        private Label lbMethod5_array_object_id;
        private TextBox txMethod5_to_entry;
        private Label lbMethod5_to_entry;
        private Button btnremove_entries;
        private TextBox txMethod5_from_entry;
        private Label lbMethod5_from_entry;
        private ColumnHeader columnHeader7;
        private GroupBox gbMethod4_Object;
        private TextBox txMethod4_AttrID;
        private Label lbMethod4_AttrID;
        private TextBox txMethod4_ObisCode;
        private Label lbMethod4_ObisCode;
        private GroupBox gbMethod3_Object;
        private Label lbMethod3_ClassID;
        private TextBox txMethod3_AttrID;
        private Label lbMethod3_AttrID;
        private TextBox txMethod3_ClassID;
        private TextBox txMethod3_ObisCode;
        private Label lbMethod3_ObisCode;
        private Button btnMethodId2_Export;
        /// <summary>
        /// Offers "Table 27 – 0", "Table 74 – 1" and "Button List – 2". The SelectedIndex is used
        /// directly as the array_object_id byte, so the item order must match those ids.
        /// </summary>
        private ComboBox cbarray_object_id;
        /// <summary>
        /// Method 1 selector with the same three items. Its index is sent as the array_object_id.
        /// </summary>
        private ComboBox cbMethod1_array_object_id;
        /// <summary>
        /// Method 2 selector. Its index is sent as the array_object_id for retrieve_entries.
        /// </summary>
        private ComboBox cbMethodId2_array_object_id;
        /// <summary>
        /// Insert selector. Changing it enables exactly one of the three input groups, and the same
        /// index picks the validation branch and the entry type.
        /// </summary>
        private ComboBox cbMethod3_array_object_id;
        /// <summary>
        /// Update selector. It behaves like the insert selector, and btnMethod4_RetrieveEntry also
        /// uses it to read the current entry.
        /// </summary>
        private ComboBox cbMethod4_array_object_id;
        /// <summary>
        /// Remove selector. Its index is sent as array_object_id in the method 5 parameters.
        /// </summary>
        private ComboBox cbMethod5_array_object_id;
        /// <summary>
        /// Fills the update tab's Object fields with the maximum value of each field.
        /// </summary>
        private Button btnMethod4_Object_FillFF;
        private GroupBox gbMethod3_2_ButtonList;
        private TextBox txMethod3_ButtonList_MessageID;
        private Label lbMethod3_ButtonList_MessageID;
        private GroupBox gbMethod4_2_ButtonList;
        private TextBox txMethod4_ButtonList_MessageID;
        private Label lbMethod4_ButtonList_MessageID;
        /// <summary>
        /// Reads the single entry named by the update tab's entry_number and copies it into the
        /// update inputs, so it can be edited before update_entry is sent.
        /// </summary>
        private Button btnMethod4_RetrieveEntry;

        /// <summary>dlms对象初始化──ArrayManager
        /// </summary>
        public ArrayManagerForm(ArrayManagerClass _arrayManagerClass, BLL.DLMSOperator dlms)
        {
            // Creates and wires every control before the fields below are stored. The handlers
            // only run after construction, so they always see both references set.
            InitializeComponent();
            // The form neither creates nor disposes these two objects. It only keeps them for the
            // handlers.
            dlmsOper = dlms;
            arrayManagerClass = _arrayManagerClass;
        }
        #region   initialize , destruct
        #region   Windows Forms Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbarray_object_list = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lvarray_object_list = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.pnlarray_object_list_Detail = new System.Windows.Forms.Panel();
            this.cbarray_object_id = new System.Windows.Forms.ComboBox();
            this.txattribute_index = new System.Windows.Forms.TextBox();
            this.lbattribute_index = new System.Windows.Forms.Label();
            this.txlogical_name = new System.Windows.Forms.TextBox();
            this.lblogical_name = new System.Windows.Forms.Label();
            this.txclass_id = new System.Windows.Forms.TextBox();
            this.lbclass_id = new System.Windows.Forms.Label();
            this.btnDel_array_object_list = new System.Windows.Forms.Button();
            this.btnModify_array_object_list = new System.Windows.Forms.Button();
            this.btnAdd_array_object_list = new System.Windows.Forms.Button();
            this.lbarray_object_id = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnRead_array_object_list = new System.Windows.Forms.Button();
            this.btnSet_array_object_list = new System.Windows.Forms.Button();
            this.pagretrieve_number_of_entries = new System.Windows.Forms.TabPage();
            this.gbretrieve_number_of_entries = new System.Windows.Forms.GroupBox();
            this.gbMethod1_numberofentries = new System.Windows.Forms.GroupBox();
            this.txMethod1_numberofentries = new System.Windows.Forms.TextBox();
            this.lbMethod1_numberofentries = new System.Windows.Forms.Label();
            this.gbMethod1_array_object_id = new System.Windows.Forms.GroupBox();
            this.cbMethod1_array_object_id = new System.Windows.Forms.ComboBox();
            this.lbMethod1_array_object_id = new System.Windows.Forms.Label();
            this.btnretrieve_number_of_entries = new System.Windows.Forms.Button();
            this.pagretrieve_entries = new System.Windows.Forms.TabPage();
            this.gbMethodId2 = new System.Windows.Forms.GroupBox();
            this.gbMethodId2_Returns = new System.Windows.Forms.GroupBox();
            this.lvMethodId2_Returns = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbMethodId2_array_object_id = new System.Windows.Forms.ComboBox();
            this.btnMethodId2_Export = new System.Windows.Forms.Button();
            this.lbMethodId2_array_object_id = new System.Windows.Forms.Label();
            this.txMethodId2_to_entry = new System.Windows.Forms.TextBox();
            this.lbMethodId2_to_entry = new System.Windows.Forms.Label();
            this.btnretrieve_entries = new System.Windows.Forms.Button();
            this.txMethodId2_from_entry = new System.Windows.Forms.TextBox();
            this.lbMethodId2_from_entry = new System.Windows.Forms.Label();
            this.paginsert_entry = new System.Windows.Forms.TabPage();
            this.gbMethod3 = new System.Windows.Forms.GroupBox();
            this.gbMethod3_2_ButtonList = new System.Windows.Forms.GroupBox();
            this.txMethod3_ButtonList_MessageID = new System.Windows.Forms.TextBox();
            this.lbMethod3_ButtonList_MessageID = new System.Windows.Forms.Label();
            this.cbMethod3_array_object_id = new System.Windows.Forms.ComboBox();
            this.gbMethod3_0_DispFormat_Table27 = new System.Windows.Forms.GroupBox();
            this.gbMethod3_Object = new System.Windows.Forms.GroupBox();
            this.lbMethod3_ClassID = new System.Windows.Forms.Label();
            this.txMethod3_AttrID = new System.Windows.Forms.TextBox();
            this.lbMethod3_AttrID = new System.Windows.Forms.Label();
            this.txMethod3_ClassID = new System.Windows.Forms.TextBox();
            this.txMethod3_ObisCode = new System.Windows.Forms.TextBox();
            this.lbMethod3_ObisCode = new System.Windows.Forms.Label();
            this.txMethod3_SpecialSymbol = new System.Windows.Forms.TextBox();
            this.lbMethod3_SpecialSymbol = new System.Windows.Forms.Label();
            this.txMethod3_Text = new System.Windows.Forms.TextBox();
            this.lbMethod3_Text = new System.Windows.Forms.Label();
            this.txMethod3_SpecialInstruction = new System.Windows.Forms.TextBox();
            this.lbMethod3_SpecialInstruction = new System.Windows.Forms.Label();
            this.txMethod3_Divide = new System.Windows.Forms.TextBox();
            this.lbMethod3_Divide = new System.Windows.Forms.Label();
            this.txMethod3_SpecialMessage = new System.Windows.Forms.TextBox();
            this.lbMethod3_SpecialMessage = new System.Windows.Forms.Label();
            this.txMethod3_DispFormat_MessageID = new System.Windows.Forms.TextBox();
            this.lbMethod3_DispFormat_MessageID = new System.Windows.Forms.Label();
            this.txMethod3_entry_number = new System.Windows.Forms.TextBox();
            this.lbMethod3_entry_number = new System.Windows.Forms.Label();
            this.lbMethod3_array_object_id = new System.Windows.Forms.Label();
            this.gbMethod3_1_DispNaviItem_Table74 = new System.Windows.Forms.GroupBox();
            this.txMethod3_ControlWord = new System.Windows.Forms.TextBox();
            this.lbMethod3_ControlWord = new System.Windows.Forms.Label();
            this.txMethod3_E_TimeOut = new System.Windows.Forms.TextBox();
            this.lbMethod3_E_TimeOut = new System.Windows.Forms.Label();
            this.txMethod3_E_LP = new System.Windows.Forms.TextBox();
            this.lbMethod3_E_LP = new System.Windows.Forms.Label();
            this.txMethod3_E_SP = new System.Windows.Forms.TextBox();
            this.lbMethod3_E_SP = new System.Windows.Forms.Label();
            this.txMethod3_DispNaviItem_MessageID = new System.Windows.Forms.TextBox();
            this.lbMethod3_DispNaviItem_MessageID = new System.Windows.Forms.Label();
            this.btninsert_entry = new System.Windows.Forms.Button();
            this.pagupdate_entry = new System.Windows.Forms.TabPage();
            this.gbMethod4 = new System.Windows.Forms.GroupBox();
            this.btnMethod4_RetrieveEntry = new System.Windows.Forms.Button();
            this.gbMethod4_2_ButtonList = new System.Windows.Forms.GroupBox();
            this.txMethod4_ButtonList_MessageID = new System.Windows.Forms.TextBox();
            this.lbMethod4_ButtonList_MessageID = new System.Windows.Forms.Label();
            this.cbMethod4_array_object_id = new System.Windows.Forms.ComboBox();
            this.gbMethod4_0_DispFormat_Table27 = new System.Windows.Forms.GroupBox();
            this.gbMethod4_Object = new System.Windows.Forms.GroupBox();
            this.btnMethod4_Object_FillFF = new System.Windows.Forms.Button();
            this.lbMethod4_ClassID = new System.Windows.Forms.Label();
            this.txMethod4_AttrID = new System.Windows.Forms.TextBox();
            this.lbMethod4_AttrID = new System.Windows.Forms.Label();
            this.txMethod4_ClassID = new System.Windows.Forms.TextBox();
            this.txMethod4_ObisCode = new System.Windows.Forms.TextBox();
            this.lbMethod4_ObisCode = new System.Windows.Forms.Label();
            this.txMethod4_SpecialSymbol = new System.Windows.Forms.TextBox();
            this.lbMethod4_SpecialSymbol = new System.Windows.Forms.Label();
            this.txMethod4_Text = new System.Windows.Forms.TextBox();
            this.lbMethod4_Text = new System.Windows.Forms.Label();
            this.txMethod4_SpecialInstruction = new System.Windows.Forms.TextBox();
            this.lbMethod4_SpecialInstruction = new System.Windows.Forms.Label();
            this.txMethod4_Divide = new System.Windows.Forms.TextBox();
            this.lbMethod4_Divide = new System.Windows.Forms.Label();
            this.txMethod4_SpecialMessage = new System.Windows.Forms.TextBox();
            this.lbMethod4_SpecialMessage = new System.Windows.Forms.Label();
            this.txMethod4_DispFormat_MessageID = new System.Windows.Forms.TextBox();
            this.lbMethod4_DispFormat_MessageID = new System.Windows.Forms.Label();
            this.txMethod4_entry_number = new System.Windows.Forms.TextBox();
            this.lbMethod4_entry_number = new System.Windows.Forms.Label();
            this.lbMethod4_array_object_id = new System.Windows.Forms.Label();
            this.gbMethod4_1_DispNaviItem_Table74 = new System.Windows.Forms.GroupBox();
            this.txMethod4_ControlWord = new System.Windows.Forms.TextBox();
            this.lbMethod4_ControlWord = new System.Windows.Forms.Label();
            this.txMethod4_E_TimeOut = new System.Windows.Forms.TextBox();
            this.lbMethod4_E_TimeOut = new System.Windows.Forms.Label();
            this.txMethod4_E_LP = new System.Windows.Forms.TextBox();
            this.lbMethod4_E_LP = new System.Windows.Forms.Label();
            this.txMethod4_E_SP = new System.Windows.Forms.TextBox();
            this.lbMethod4_E_SP = new System.Windows.Forms.Label();
            this.txMethod4_DispNaviItem_MessageID = new System.Windows.Forms.TextBox();
            this.lbMethod4_DispNaviItem_MessageID = new System.Windows.Forms.Label();
            this.btnupdate_entry = new System.Windows.Forms.Button();
            this.pagremove_entries = new System.Windows.Forms.TabPage();
            this.gbremove_entries = new System.Windows.Forms.GroupBox();
            this.pnlremove_entries = new System.Windows.Forms.Panel();
            this.cbMethod5_array_object_id = new System.Windows.Forms.ComboBox();
            this.lbMethod5_array_object_id = new System.Windows.Forms.Label();
            this.txMethod5_to_entry = new System.Windows.Forms.TextBox();
            this.lbMethod5_to_entry = new System.Windows.Forms.Label();
            this.btnremove_entries = new System.Windows.Forms.Button();
            this.txMethod5_from_entry = new System.Windows.Forms.TextBox();
            this.lbMethod5_from_entry = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbarray_object_list.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlarray_object_list_Detail.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pagretrieve_number_of_entries.SuspendLayout();
            this.gbretrieve_number_of_entries.SuspendLayout();
            this.gbMethod1_numberofentries.SuspendLayout();
            this.gbMethod1_array_object_id.SuspendLayout();
            this.pagretrieve_entries.SuspendLayout();
            this.gbMethodId2.SuspendLayout();
            this.gbMethodId2_Returns.SuspendLayout();
            this.panel2.SuspendLayout();
            this.paginsert_entry.SuspendLayout();
            this.gbMethod3.SuspendLayout();
            this.gbMethod3_2_ButtonList.SuspendLayout();
            this.gbMethod3_0_DispFormat_Table27.SuspendLayout();
            this.gbMethod3_Object.SuspendLayout();
            this.gbMethod3_1_DispNaviItem_Table74.SuspendLayout();
            this.pagupdate_entry.SuspendLayout();
            this.gbMethod4.SuspendLayout();
            this.gbMethod4_2_ButtonList.SuspendLayout();
            this.gbMethod4_0_DispFormat_Table27.SuspendLayout();
            this.gbMethod4_Object.SuspendLayout();
            this.gbMethod4_1_DispNaviItem_Table74.SuspendLayout();
            this.pagremove_entries.SuspendLayout();
            this.gbremove_entries.SuspendLayout();
            this.pnlremove_entries.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.pagretrieve_number_of_entries);
            this.tabControl1.Controls.Add(this.pagretrieve_entries);
            this.tabControl1.Controls.Add(this.paginsert_entry);
            this.tabControl1.Controls.Add(this.pagupdate_entry);
            this.tabControl1.Controls.Add(this.pagremove_entries);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Controls.SetChildIndex(this.pagremove_entries, 0);
            this.tabControl1.Controls.SetChildIndex(this.pagupdate_entry, 0);
            this.tabControl1.Controls.SetChildIndex(this.paginsert_entry, 0);
            this.tabControl1.Controls.SetChildIndex(this.pagretrieve_entries, 0);
            this.tabControl1.Controls.SetChildIndex(this.pagretrieve_number_of_entries, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbarray_object_list);
            this.tabPage1.Text = "array_object_list";
            // 
            // gbarray_object_list
            // 
            this.gbarray_object_list.Controls.Add(this.panel3);
            this.gbarray_object_list.Controls.Add(this.panel5);
            this.gbarray_object_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbarray_object_list.Location = new System.Drawing.Point(3, 3);
            this.gbarray_object_list.Name = "gbarray_object_list";
            this.gbarray_object_list.Size = new System.Drawing.Size(636, 484);
            this.gbarray_object_list.TabIndex = 3;
            this.gbarray_object_list.TabStop = false;
            this.gbarray_object_list.Text = "array_object_list";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lvarray_object_list);
            this.panel3.Controls.Add(this.pnlarray_object_list_Detail);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 18);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(539, 463);
            this.panel3.TabIndex = 4;
            // 
            // lvarray_object_list
            // 
            this.lvarray_object_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader7});
            this.lvarray_object_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvarray_object_list.FullRowSelect = true;
            this.lvarray_object_list.GridLines = true;
            this.lvarray_object_list.Location = new System.Drawing.Point(0, 0);
            this.lvarray_object_list.Name = "lvarray_object_list";
            this.lvarray_object_list.Size = new System.Drawing.Size(539, 369);
            this.lvarray_object_list.TabIndex = 5;
            this.lvarray_object_list.UseCompatibleStateImageBehavior = false;
            this.lvarray_object_list.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No.";
            this.columnHeader1.Width = 34;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "array_object_id";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "class_id";
            this.columnHeader3.Width = 61;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "logical_name";
            this.columnHeader4.Width = 142;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "attribute_index";
            this.columnHeader5.Width = 99;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Description";
            this.columnHeader7.Width = 400;
            // 
            // pnlarray_object_list_Detail
            // 
            this.pnlarray_object_list_Detail.Controls.Add(this.cbarray_object_id);
            this.pnlarray_object_list_Detail.Controls.Add(this.txattribute_index);
            this.pnlarray_object_list_Detail.Controls.Add(this.lbattribute_index);
            this.pnlarray_object_list_Detail.Controls.Add(this.txlogical_name);
            this.pnlarray_object_list_Detail.Controls.Add(this.lblogical_name);
            this.pnlarray_object_list_Detail.Controls.Add(this.txclass_id);
            this.pnlarray_object_list_Detail.Controls.Add(this.lbclass_id);
            this.pnlarray_object_list_Detail.Controls.Add(this.btnDel_array_object_list);
            this.pnlarray_object_list_Detail.Controls.Add(this.btnModify_array_object_list);
            this.pnlarray_object_list_Detail.Controls.Add(this.btnAdd_array_object_list);
            this.pnlarray_object_list_Detail.Controls.Add(this.lbarray_object_id);
            this.pnlarray_object_list_Detail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlarray_object_list_Detail.Location = new System.Drawing.Point(0, 369);
            this.pnlarray_object_list_Detail.Name = "pnlarray_object_list_Detail";
            this.pnlarray_object_list_Detail.Size = new System.Drawing.Size(539, 94);
            this.pnlarray_object_list_Detail.TabIndex = 4;
            // 
            // cbarray_object_id
            // 
            this.cbarray_object_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbarray_object_id.FormattingEnabled = true;
            this.cbarray_object_id.Items.AddRange(new object[] {
            "Table 27 – 0",
            "Table 74 – 1",
            "Button List – 2"});
            this.cbarray_object_id.Location = new System.Drawing.Point(110, 6);
            this.cbarray_object_id.Name = "cbarray_object_id";
            this.cbarray_object_id.Size = new System.Drawing.Size(121, 24);
            this.cbarray_object_id.TabIndex = 105;
            // 
            // txattribute_index
            // 
            this.txattribute_index.Location = new System.Drawing.Point(384, 34);
            this.txattribute_index.Name = "txattribute_index";
            this.txattribute_index.Size = new System.Drawing.Size(120, 22);
            this.txattribute_index.TabIndex = 104;
            this.txattribute_index.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_array_object_id_KeyPress);
            // 
            // lbattribute_index
            // 
            this.lbattribute_index.AutoSize = true;
            this.lbattribute_index.Location = new System.Drawing.Point(283, 37);
            this.lbattribute_index.Name = "lbattribute_index";
            this.lbattribute_index.Size = new System.Drawing.Size(97, 16);
            this.lbattribute_index.TabIndex = 103;
            this.lbattribute_index.Text = "attribute_index:";
            // 
            // txlogical_name
            // 
            this.txlogical_name.Location = new System.Drawing.Point(110, 34);
            this.txlogical_name.Name = "txlogical_name";
            this.txlogical_name.Size = new System.Drawing.Size(120, 22);
            this.txlogical_name.TabIndex = 102;
            this.txlogical_name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txlogical_name_KeyPress);
            // 
            // lblogical_name
            // 
            this.lblogical_name.AutoSize = true;
            this.lblogical_name.Location = new System.Drawing.Point(21, 37);
            this.lblogical_name.Name = "lblogical_name";
            this.lblogical_name.Size = new System.Drawing.Size(88, 16);
            this.lblogical_name.TabIndex = 101;
            this.lblogical_name.Text = "logical_name:";
            // 
            // txclass_id
            // 
            this.txclass_id.Location = new System.Drawing.Point(384, 6);
            this.txclass_id.Name = "txclass_id";
            this.txclass_id.Size = new System.Drawing.Size(120, 22);
            this.txclass_id.TabIndex = 100;
            this.txclass_id.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_array_object_id_KeyPress);
            // 
            // lbclass_id
            // 
            this.lbclass_id.AutoSize = true;
            this.lbclass_id.Location = new System.Drawing.Point(320, 9);
            this.lbclass_id.Name = "lbclass_id";
            this.lbclass_id.Size = new System.Drawing.Size(60, 16);
            this.lbclass_id.TabIndex = 99;
            this.lbclass_id.Text = "class_id:";
            // 
            // btnDel_array_object_list
            // 
            this.btnDel_array_object_list.Location = new System.Drawing.Point(450, 62);
            this.btnDel_array_object_list.Name = "btnDel_array_object_list";
            this.btnDel_array_object_list.Size = new System.Drawing.Size(55, 26);
            this.btnDel_array_object_list.TabIndex = 87;
            this.btnDel_array_object_list.Text = "Del";
            this.btnDel_array_object_list.UseVisualStyleBackColor = true;
            this.btnDel_array_object_list.Click += new System.EventHandler(this.btnDel_array_object_list_Click);
            // 
            // btnModify_array_object_list
            // 
            this.btnModify_array_object_list.Location = new System.Drawing.Point(392, 62);
            this.btnModify_array_object_list.Name = "btnModify_array_object_list";
            this.btnModify_array_object_list.Size = new System.Drawing.Size(55, 26);
            this.btnModify_array_object_list.TabIndex = 86;
            this.btnModify_array_object_list.Text = "Modify";
            this.btnModify_array_object_list.UseVisualStyleBackColor = true;
            this.btnModify_array_object_list.Click += new System.EventHandler(this.btnModify_array_object_list_Click);
            // 
            // btnAdd_array_object_list
            // 
            this.btnAdd_array_object_list.Location = new System.Drawing.Point(334, 62);
            this.btnAdd_array_object_list.Name = "btnAdd_array_object_list";
            this.btnAdd_array_object_list.Size = new System.Drawing.Size(55, 26);
            this.btnAdd_array_object_list.TabIndex = 85;
            this.btnAdd_array_object_list.Text = "Add";
            this.btnAdd_array_object_list.UseVisualStyleBackColor = true;
            this.btnAdd_array_object_list.Click += new System.EventHandler(this.btnAdd_array_object_list_Click);
            // 
            // lbarray_object_id
            // 
            this.lbarray_object_id.AutoSize = true;
            this.lbarray_object_id.Location = new System.Drawing.Point(8, 9);
            this.lbarray_object_id.Name = "lbarray_object_id";
            this.lbarray_object_id.Size = new System.Drawing.Size(100, 16);
            this.lbarray_object_id.TabIndex = 84;
            this.lbarray_object_id.Text = "array_object_id:";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnExport);
            this.panel5.Controls.Add(this.btnRead_array_object_list);
            this.panel5.Controls.Add(this.btnSet_array_object_list);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(542, 18);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(91, 463);
            this.panel5.TabIndex = 5;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(7, 119);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(77, 30);
            this.btnExport.TabIndex = 94;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnRead_array_object_list
            // 
            this.btnRead_array_object_list.Location = new System.Drawing.Point(7, 45);
            this.btnRead_array_object_list.Name = "btnRead_array_object_list";
            this.btnRead_array_object_list.Size = new System.Drawing.Size(75, 32);
            this.btnRead_array_object_list.TabIndex = 93;
            this.btnRead_array_object_list.Text = "Read";
            this.btnRead_array_object_list.UseVisualStyleBackColor = true;
            this.btnRead_array_object_list.Click += new System.EventHandler(this.btnRead_array_object_list_Click);
            // 
            // btnSet_array_object_list
            // 
            this.btnSet_array_object_list.Location = new System.Drawing.Point(7, 83);
            this.btnSet_array_object_list.Name = "btnSet_array_object_list";
            this.btnSet_array_object_list.Size = new System.Drawing.Size(77, 30);
            this.btnSet_array_object_list.TabIndex = 92;
            this.btnSet_array_object_list.Text = "Set";
            this.btnSet_array_object_list.UseVisualStyleBackColor = true;
            this.btnSet_array_object_list.Click += new System.EventHandler(this.btnSet_array_object_list_Click);
            // 
            // pagretrieve_number_of_entries
            // 
            this.pagretrieve_number_of_entries.BackColor = System.Drawing.SystemColors.Control;
            this.pagretrieve_number_of_entries.Controls.Add(this.gbretrieve_number_of_entries);
            this.pagretrieve_number_of_entries.Location = new System.Drawing.Point(4, 25);
            this.pagretrieve_number_of_entries.Name = "pagretrieve_number_of_entries";
            this.pagretrieve_number_of_entries.Size = new System.Drawing.Size(642, 490);
            this.pagretrieve_number_of_entries.TabIndex = 1;
            this.pagretrieve_number_of_entries.Text = "retrieve_number_of_entries";
            // 
            // gbretrieve_number_of_entries
            // 
            this.gbretrieve_number_of_entries.Controls.Add(this.gbMethod1_numberofentries);
            this.gbretrieve_number_of_entries.Controls.Add(this.gbMethod1_array_object_id);
            this.gbretrieve_number_of_entries.Controls.Add(this.btnretrieve_number_of_entries);
            this.gbretrieve_number_of_entries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbretrieve_number_of_entries.Location = new System.Drawing.Point(0, 0);
            this.gbretrieve_number_of_entries.Name = "gbretrieve_number_of_entries";
            this.gbretrieve_number_of_entries.Size = new System.Drawing.Size(642, 490);
            this.gbretrieve_number_of_entries.TabIndex = 0;
            this.gbretrieve_number_of_entries.TabStop = false;
            this.gbretrieve_number_of_entries.Text = "retrieve_number_of_entries (MethodId=1)";
            // 
            // gbMethod1_numberofentries
            // 
            this.gbMethod1_numberofentries.Controls.Add(this.txMethod1_numberofentries);
            this.gbMethod1_numberofentries.Controls.Add(this.lbMethod1_numberofentries);
            this.gbMethod1_numberofentries.Location = new System.Drawing.Point(83, 193);
            this.gbMethod1_numberofentries.Name = "gbMethod1_numberofentries";
            this.gbMethod1_numberofentries.Size = new System.Drawing.Size(275, 57);
            this.gbMethod1_numberofentries.TabIndex = 96;
            this.gbMethod1_numberofentries.TabStop = false;
            this.gbMethod1_numberofentries.Text = "Returns";
            // 
            // txMethod1_numberofentries
            // 
            this.txMethod1_numberofentries.Location = new System.Drawing.Point(130, 21);
            this.txMethod1_numberofentries.MaxLength = 12;
            this.txMethod1_numberofentries.Name = "txMethod1_numberofentries";
            this.txMethod1_numberofentries.ReadOnly = true;
            this.txMethod1_numberofentries.Size = new System.Drawing.Size(120, 22);
            this.txMethod1_numberofentries.TabIndex = 90;
            // 
            // lbMethod1_numberofentries
            // 
            this.lbMethod1_numberofentries.AutoSize = true;
            this.lbMethod1_numberofentries.Location = new System.Drawing.Point(15, 24);
            this.lbMethod1_numberofentries.Name = "lbMethod1_numberofentries";
            this.lbMethod1_numberofentries.Size = new System.Drawing.Size(112, 16);
            this.lbMethod1_numberofentries.TabIndex = 89;
            this.lbMethod1_numberofentries.Text = "number of entries:";
            // 
            // gbMethod1_array_object_id
            // 
            this.gbMethod1_array_object_id.Controls.Add(this.cbMethod1_array_object_id);
            this.gbMethod1_array_object_id.Controls.Add(this.lbMethod1_array_object_id);
            this.gbMethod1_array_object_id.Location = new System.Drawing.Point(83, 34);
            this.gbMethod1_array_object_id.Name = "gbMethod1_array_object_id";
            this.gbMethod1_array_object_id.Size = new System.Drawing.Size(275, 57);
            this.gbMethod1_array_object_id.TabIndex = 95;
            this.gbMethod1_array_object_id.TabStop = false;
            this.gbMethod1_array_object_id.Text = "Invocation Parameter";
            // 
            // cbMethod1_array_object_id
            // 
            this.cbMethod1_array_object_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMethod1_array_object_id.FormattingEnabled = true;
            this.cbMethod1_array_object_id.Items.AddRange(new object[] {
            "Table 27 – 0",
            "Table 74 – 1",
            "Button List – 2"});
            this.cbMethod1_array_object_id.Location = new System.Drawing.Point(130, 21);
            this.cbMethod1_array_object_id.Name = "cbMethod1_array_object_id";
            this.cbMethod1_array_object_id.Size = new System.Drawing.Size(121, 24);
            this.cbMethod1_array_object_id.TabIndex = 106;
            // 
            // lbMethod1_array_object_id
            // 
            this.lbMethod1_array_object_id.AutoSize = true;
            this.lbMethod1_array_object_id.Location = new System.Drawing.Point(28, 24);
            this.lbMethod1_array_object_id.Name = "lbMethod1_array_object_id";
            this.lbMethod1_array_object_id.Size = new System.Drawing.Size(100, 16);
            this.lbMethod1_array_object_id.TabIndex = 89;
            this.lbMethod1_array_object_id.Text = "array_object_id:";
            // 
            // btnretrieve_number_of_entries
            // 
            this.btnretrieve_number_of_entries.Location = new System.Drawing.Point(83, 126);
            this.btnretrieve_number_of_entries.Name = "btnretrieve_number_of_entries";
            this.btnretrieve_number_of_entries.Size = new System.Drawing.Size(275, 32);
            this.btnretrieve_number_of_entries.TabIndex = 94;
            this.btnretrieve_number_of_entries.Text = "retrieve_number_of_entries";
            this.btnretrieve_number_of_entries.UseVisualStyleBackColor = true;
            this.btnretrieve_number_of_entries.Click += new System.EventHandler(this.btnretrieve_number_of_entries_Click);
            // 
            // pagretrieve_entries
            // 
            this.pagretrieve_entries.BackColor = System.Drawing.SystemColors.Control;
            this.pagretrieve_entries.Controls.Add(this.gbMethodId2);
            this.pagretrieve_entries.Location = new System.Drawing.Point(4, 25);
            this.pagretrieve_entries.Name = "pagretrieve_entries";
            this.pagretrieve_entries.Size = new System.Drawing.Size(642, 490);
            this.pagretrieve_entries.TabIndex = 2;
            this.pagretrieve_entries.Text = "retrieve_entries";
            // 
            // gbMethodId2
            // 
            this.gbMethodId2.Controls.Add(this.gbMethodId2_Returns);
            this.gbMethodId2.Controls.Add(this.panel2);
            this.gbMethodId2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMethodId2.Location = new System.Drawing.Point(0, 0);
            this.gbMethodId2.Name = "gbMethodId2";
            this.gbMethodId2.Size = new System.Drawing.Size(642, 490);
            this.gbMethodId2.TabIndex = 2;
            this.gbMethodId2.TabStop = false;
            this.gbMethodId2.Text = "retrieve_entries (MethodId=2)";
            // 
            // gbMethodId2_Returns
            // 
            this.gbMethodId2_Returns.Controls.Add(this.lvMethodId2_Returns);
            this.gbMethodId2_Returns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMethodId2_Returns.Location = new System.Drawing.Point(3, 102);
            this.gbMethodId2_Returns.Name = "gbMethodId2_Returns";
            this.gbMethodId2_Returns.Size = new System.Drawing.Size(636, 385);
            this.gbMethodId2_Returns.TabIndex = 100;
            this.gbMethodId2_Returns.TabStop = false;
            this.gbMethodId2_Returns.Text = "Returns";
            // 
            // lvMethodId2_Returns
            // 
            this.lvMethodId2_Returns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6});
            this.lvMethodId2_Returns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMethodId2_Returns.FullRowSelect = true;
            this.lvMethodId2_Returns.GridLines = true;
            this.lvMethodId2_Returns.Location = new System.Drawing.Point(3, 18);
            this.lvMethodId2_Returns.Name = "lvMethodId2_Returns";
            this.lvMethodId2_Returns.Size = new System.Drawing.Size(630, 364);
            this.lvMethodId2_Returns.TabIndex = 6;
            this.lvMethodId2_Returns.UseCompatibleStateImageBehavior = false;
            this.lvMethodId2_Returns.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "No.";
            this.columnHeader6.Width = 38;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbMethodId2_array_object_id);
            this.panel2.Controls.Add(this.btnMethodId2_Export);
            this.panel2.Controls.Add(this.lbMethodId2_array_object_id);
            this.panel2.Controls.Add(this.txMethodId2_to_entry);
            this.panel2.Controls.Add(this.lbMethodId2_to_entry);
            this.panel2.Controls.Add(this.btnretrieve_entries);
            this.panel2.Controls.Add(this.txMethodId2_from_entry);
            this.panel2.Controls.Add(this.lbMethodId2_from_entry);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 18);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(636, 84);
            this.panel2.TabIndex = 99;
            // 
            // cbMethodId2_array_object_id
            // 
            this.cbMethodId2_array_object_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMethodId2_array_object_id.FormattingEnabled = true;
            this.cbMethodId2_array_object_id.Items.AddRange(new object[] {
            "Table 27 – 0",
            "Table 74 – 1",
            "Button List – 2"});
            this.cbMethodId2_array_object_id.Location = new System.Drawing.Point(123, 10);
            this.cbMethodId2_array_object_id.Name = "cbMethodId2_array_object_id";
            this.cbMethodId2_array_object_id.Size = new System.Drawing.Size(121, 24);
            this.cbMethodId2_array_object_id.TabIndex = 107;
            // 
            // btnMethodId2_Export
            // 
            this.btnMethodId2_Export.Location = new System.Drawing.Point(530, 45);
            this.btnMethodId2_Export.Name = "btnMethodId2_Export";
            this.btnMethodId2_Export.Size = new System.Drawing.Size(77, 32);
            this.btnMethodId2_Export.TabIndex = 99;
            this.btnMethodId2_Export.Text = "Export";
            this.btnMethodId2_Export.UseVisualStyleBackColor = true;
            this.btnMethodId2_Export.Click += new System.EventHandler(this.btnMethodId2_Export_Click);
            // 
            // lbMethodId2_array_object_id
            // 
            this.lbMethodId2_array_object_id.AutoSize = true;
            this.lbMethodId2_array_object_id.Location = new System.Drawing.Point(22, 13);
            this.lbMethodId2_array_object_id.Name = "lbMethodId2_array_object_id";
            this.lbMethodId2_array_object_id.Size = new System.Drawing.Size(100, 16);
            this.lbMethodId2_array_object_id.TabIndex = 89;
            this.lbMethodId2_array_object_id.Text = "array_object_id:";
            // 
            // txMethodId2_to_entry
            // 
            this.txMethodId2_to_entry.Location = new System.Drawing.Point(528, 10);
            this.txMethodId2_to_entry.Name = "txMethodId2_to_entry";
            this.txMethodId2_to_entry.Size = new System.Drawing.Size(78, 22);
            this.txMethodId2_to_entry.TabIndex = 98;
            this.txMethodId2_to_entry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_array_object_id_KeyPress);
            // 
            // lbMethodId2_to_entry
            // 
            this.lbMethodId2_to_entry.AutoSize = true;
            this.lbMethodId2_to_entry.Location = new System.Drawing.Point(466, 13);
            this.lbMethodId2_to_entry.Name = "lbMethodId2_to_entry";
            this.lbMethodId2_to_entry.Size = new System.Drawing.Size(59, 16);
            this.lbMethodId2_to_entry.TabIndex = 97;
            this.lbMethodId2_to_entry.Text = "to_entry:";
            // 
            // btnretrieve_entries
            // 
            this.btnretrieve_entries.Location = new System.Drawing.Point(262, 45);
            this.btnretrieve_entries.Name = "btnretrieve_entries";
            this.btnretrieve_entries.Size = new System.Drawing.Size(251, 32);
            this.btnretrieve_entries.TabIndex = 94;
            this.btnretrieve_entries.Text = "retrieve_entries";
            this.btnretrieve_entries.UseVisualStyleBackColor = true;
            this.btnretrieve_entries.Click += new System.EventHandler(this.btnretrieve_entries_Click);
            // 
            // txMethodId2_from_entry
            // 
            this.txMethodId2_from_entry.Location = new System.Drawing.Point(348, 10);
            this.txMethodId2_from_entry.Name = "txMethodId2_from_entry";
            this.txMethodId2_from_entry.Size = new System.Drawing.Size(78, 22);
            this.txMethodId2_from_entry.TabIndex = 96;
            this.txMethodId2_from_entry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_array_object_id_KeyPress);
            // 
            // lbMethodId2_from_entry
            // 
            this.lbMethodId2_from_entry.AutoSize = true;
            this.lbMethodId2_from_entry.Location = new System.Drawing.Point(272, 13);
            this.lbMethodId2_from_entry.Name = "lbMethodId2_from_entry";
            this.lbMethodId2_from_entry.Size = new System.Drawing.Size(73, 16);
            this.lbMethodId2_from_entry.TabIndex = 95;
            this.lbMethodId2_from_entry.Text = "from_entry:";
            // 
            // paginsert_entry
            // 
            this.paginsert_entry.BackColor = System.Drawing.SystemColors.Control;
            this.paginsert_entry.Controls.Add(this.gbMethod3);
            this.paginsert_entry.Location = new System.Drawing.Point(4, 25);
            this.paginsert_entry.Name = "paginsert_entry";
            this.paginsert_entry.Size = new System.Drawing.Size(642, 490);
            this.paginsert_entry.TabIndex = 3;
            this.paginsert_entry.Text = "insert_entry";
            // 
            // gbMethod3
            // 
            this.gbMethod3.Controls.Add(this.gbMethod3_2_ButtonList);
            this.gbMethod3.Controls.Add(this.cbMethod3_array_object_id);
            this.gbMethod3.Controls.Add(this.gbMethod3_0_DispFormat_Table27);
            this.gbMethod3.Controls.Add(this.txMethod3_entry_number);
            this.gbMethod3.Controls.Add(this.lbMethod3_entry_number);
            this.gbMethod3.Controls.Add(this.lbMethod3_array_object_id);
            this.gbMethod3.Controls.Add(this.gbMethod3_1_DispNaviItem_Table74);
            this.gbMethod3.Controls.Add(this.btninsert_entry);
            this.gbMethod3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMethod3.Location = new System.Drawing.Point(0, 0);
            this.gbMethod3.Name = "gbMethod3";
            this.gbMethod3.Size = new System.Drawing.Size(642, 490);
            this.gbMethod3.TabIndex = 1;
            this.gbMethod3.TabStop = false;
            this.gbMethod3.Text = "insert_entry (MethodId=3)";
            // 
            // gbMethod3_2_ButtonList
            // 
            this.gbMethod3_2_ButtonList.Controls.Add(this.txMethod3_ButtonList_MessageID);
            this.gbMethod3_2_ButtonList.Controls.Add(this.lbMethod3_ButtonList_MessageID);
            this.gbMethod3_2_ButtonList.Enabled = false;
            this.gbMethod3_2_ButtonList.Location = new System.Drawing.Point(8, 336);
            this.gbMethod3_2_ButtonList.Name = "gbMethod3_2_ButtonList";
            this.gbMethod3_2_ButtonList.Size = new System.Drawing.Size(275, 75);
            this.gbMethod3_2_ButtonList.TabIndex = 109;
            this.gbMethod3_2_ButtonList.TabStop = false;
            this.gbMethod3_2_ButtonList.Text = "Button List";
            // 
            // txMethod3_ButtonList_MessageID
            // 
            this.txMethod3_ButtonList_MessageID.Location = new System.Drawing.Point(134, 26);
            this.txMethod3_ButtonList_MessageID.Name = "txMethod3_ButtonList_MessageID";
            this.txMethod3_ButtonList_MessageID.Size = new System.Drawing.Size(120, 22);
            this.txMethod3_ButtonList_MessageID.TabIndex = 90;
            // 
            // lbMethod3_ButtonList_MessageID
            // 
            this.lbMethod3_ButtonList_MessageID.AutoSize = true;
            this.lbMethod3_ButtonList_MessageID.Location = new System.Drawing.Point(24, 29);
            this.lbMethod3_ButtonList_MessageID.Name = "lbMethod3_ButtonList_MessageID";
            this.lbMethod3_ButtonList_MessageID.Size = new System.Drawing.Size(108, 16);
            this.lbMethod3_ButtonList_MessageID.TabIndex = 89;
            this.lbMethod3_ButtonList_MessageID.Text = "MessageID(Hex):";
            // 
            // cbMethod3_array_object_id
            // 
            this.cbMethod3_array_object_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMethod3_array_object_id.FormattingEnabled = true;
            this.cbMethod3_array_object_id.Items.AddRange(new object[] {
            "Table 27 – 0",
            "Table 74 – 1",
            "Button List – 2"});
            this.cbMethod3_array_object_id.Location = new System.Drawing.Point(144, 33);
            this.cbMethod3_array_object_id.Name = "cbMethod3_array_object_id";
            this.cbMethod3_array_object_id.Size = new System.Drawing.Size(121, 24);
            this.cbMethod3_array_object_id.TabIndex = 108;
            this.cbMethod3_array_object_id.SelectedIndexChanged += new System.EventHandler(this.cbMethod3_array_object_id_SelectedIndexChanged);
            // 
            // gbMethod3_0_DispFormat_Table27
            // 
            this.gbMethod3_0_DispFormat_Table27.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbMethod3_0_DispFormat_Table27.Controls.Add(this.gbMethod3_Object);
            this.gbMethod3_0_DispFormat_Table27.Controls.Add(this.txMethod3_SpecialSymbol);
            this.gbMethod3_0_DispFormat_Table27.Controls.Add(this.lbMethod3_SpecialSymbol);
            this.gbMethod3_0_DispFormat_Table27.Controls.Add(this.txMethod3_Text);
            this.gbMethod3_0_DispFormat_Table27.Controls.Add(this.lbMethod3_Text);
            this.gbMethod3_0_DispFormat_Table27.Controls.Add(this.txMethod3_SpecialInstruction);
            this.gbMethod3_0_DispFormat_Table27.Controls.Add(this.lbMethod3_SpecialInstruction);
            this.gbMethod3_0_DispFormat_Table27.Controls.Add(this.txMethod3_Divide);
            this.gbMethod3_0_DispFormat_Table27.Controls.Add(this.lbMethod3_Divide);
            this.gbMethod3_0_DispFormat_Table27.Controls.Add(this.txMethod3_SpecialMessage);
            this.gbMethod3_0_DispFormat_Table27.Controls.Add(this.lbMethod3_SpecialMessage);
            this.gbMethod3_0_DispFormat_Table27.Controls.Add(this.txMethod3_DispFormat_MessageID);
            this.gbMethod3_0_DispFormat_Table27.Controls.Add(this.lbMethod3_DispFormat_MessageID);
            this.gbMethod3_0_DispFormat_Table27.Enabled = false;
            this.gbMethod3_0_DispFormat_Table27.Location = new System.Drawing.Point(300, 79);
            this.gbMethod3_0_DispFormat_Table27.Name = "gbMethod3_0_DispFormat_Table27";
            this.gbMethod3_0_DispFormat_Table27.Size = new System.Drawing.Size(296, 332);
            this.gbMethod3_0_DispFormat_Table27.TabIndex = 100;
            this.gbMethod3_0_DispFormat_Table27.TabStop = false;
            this.gbMethod3_0_DispFormat_Table27.Text = "DispFormat(Table 27)";
            // 
            // gbMethod3_Object
            // 
            this.gbMethod3_Object.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbMethod3_Object.Controls.Add(this.lbMethod3_ClassID);
            this.gbMethod3_Object.Controls.Add(this.txMethod3_AttrID);
            this.gbMethod3_Object.Controls.Add(this.lbMethod3_AttrID);
            this.gbMethod3_Object.Controls.Add(this.txMethod3_ClassID);
            this.gbMethod3_Object.Controls.Add(this.txMethod3_ObisCode);
            this.gbMethod3_Object.Controls.Add(this.lbMethod3_ObisCode);
            this.gbMethod3_Object.Location = new System.Drawing.Point(12, 227);
            this.gbMethod3_Object.Name = "gbMethod3_Object";
            this.gbMethod3_Object.Size = new System.Drawing.Size(272, 98);
            this.gbMethod3_Object.TabIndex = 108;
            this.gbMethod3_Object.TabStop = false;
            this.gbMethod3_Object.Text = "Object";
            // 
            // lbMethod3_ClassID
            // 
            this.lbMethod3_ClassID.AutoSize = true;
            this.lbMethod3_ClassID.Location = new System.Drawing.Point(84, 16);
            this.lbMethod3_ClassID.Name = "lbMethod3_ClassID";
            this.lbMethod3_ClassID.Size = new System.Drawing.Size(57, 16);
            this.lbMethod3_ClassID.TabIndex = 101;
            this.lbMethod3_ClassID.Text = "ClassID:";
            // 
            // txMethod3_AttrID
            // 
            this.txMethod3_AttrID.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txMethod3_AttrID.Location = new System.Drawing.Point(145, 69);
            this.txMethod3_AttrID.Name = "txMethod3_AttrID";
            this.txMethod3_AttrID.Size = new System.Drawing.Size(120, 22);
            this.txMethod3_AttrID.TabIndex = 106;
            // 
            // lbMethod3_AttrID
            // 
            this.lbMethod3_AttrID.AutoSize = true;
            this.lbMethod3_AttrID.Location = new System.Drawing.Point(64, 72);
            this.lbMethod3_AttrID.Name = "lbMethod3_AttrID";
            this.lbMethod3_AttrID.Size = new System.Drawing.Size(77, 16);
            this.lbMethod3_AttrID.TabIndex = 105;
            this.lbMethod3_AttrID.Text = "Attribute ID:";
            // 
            // txMethod3_ClassID
            // 
            this.txMethod3_ClassID.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txMethod3_ClassID.Location = new System.Drawing.Point(145, 13);
            this.txMethod3_ClassID.Name = "txMethod3_ClassID";
            this.txMethod3_ClassID.Size = new System.Drawing.Size(120, 22);
            this.txMethod3_ClassID.TabIndex = 102;
            // 
            // txMethod3_ObisCode
            // 
            this.txMethod3_ObisCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txMethod3_ObisCode.Location = new System.Drawing.Point(145, 41);
            this.txMethod3_ObisCode.Name = "txMethod3_ObisCode";
            this.txMethod3_ObisCode.Size = new System.Drawing.Size(120, 22);
            this.txMethod3_ObisCode.TabIndex = 104;
            // 
            // lbMethod3_ObisCode
            // 
            this.lbMethod3_ObisCode.AutoSize = true;
            this.lbMethod3_ObisCode.Location = new System.Drawing.Point(68, 44);
            this.lbMethod3_ObisCode.Name = "lbMethod3_ObisCode";
            this.lbMethod3_ObisCode.Size = new System.Drawing.Size(73, 16);
            this.lbMethod3_ObisCode.TabIndex = 103;
            this.lbMethod3_ObisCode.Text = "Obis Code:";
            // 
            // txMethod3_SpecialSymbol
            // 
            this.txMethod3_SpecialSymbol.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txMethod3_SpecialSymbol.Location = new System.Drawing.Point(156, 201);
            this.txMethod3_SpecialSymbol.Name = "txMethod3_SpecialSymbol";
            this.txMethod3_SpecialSymbol.Size = new System.Drawing.Size(120, 22);
            this.txMethod3_SpecialSymbol.TabIndex = 100;
            this.txMethod3_SpecialSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod3_SpecialSymbol
            // 
            this.lbMethod3_SpecialSymbol.AutoSize = true;
            this.lbMethod3_SpecialSymbol.Location = new System.Drawing.Point(23, 204);
            this.lbMethod3_SpecialSymbol.Name = "lbMethod3_SpecialSymbol";
            this.lbMethod3_SpecialSymbol.Size = new System.Drawing.Size(130, 16);
            this.lbMethod3_SpecialSymbol.TabIndex = 99;
            this.lbMethod3_SpecialSymbol.Text = "SpecialSymbol(Hex):";
            // 
            // txMethod3_Text
            // 
            this.txMethod3_Text.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txMethod3_Text.Location = new System.Drawing.Point(156, 165);
            this.txMethod3_Text.Name = "txMethod3_Text";
            this.txMethod3_Text.Size = new System.Drawing.Size(120, 22);
            this.txMethod3_Text.TabIndex = 98;
            this.txMethod3_Text.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod3_Text
            // 
            this.lbMethod3_Text.AutoSize = true;
            this.lbMethod3_Text.Location = new System.Drawing.Point(86, 168);
            this.lbMethod3_Text.Name = "lbMethod3_Text";
            this.lbMethod3_Text.Size = new System.Drawing.Size(67, 16);
            this.lbMethod3_Text.TabIndex = 97;
            this.lbMethod3_Text.Text = "Text(Hex):";
            // 
            // txMethod3_SpecialInstruction
            // 
            this.txMethod3_SpecialInstruction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txMethod3_SpecialInstruction.Location = new System.Drawing.Point(156, 129);
            this.txMethod3_SpecialInstruction.Name = "txMethod3_SpecialInstruction";
            this.txMethod3_SpecialInstruction.Size = new System.Drawing.Size(120, 22);
            this.txMethod3_SpecialInstruction.TabIndex = 96;
            this.txMethod3_SpecialInstruction.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod3_SpecialInstruction
            // 
            this.lbMethod3_SpecialInstruction.AutoSize = true;
            this.lbMethod3_SpecialInstruction.Location = new System.Drawing.Point(7, 132);
            this.lbMethod3_SpecialInstruction.Name = "lbMethod3_SpecialInstruction";
            this.lbMethod3_SpecialInstruction.Size = new System.Drawing.Size(146, 16);
            this.lbMethod3_SpecialInstruction.TabIndex = 95;
            this.lbMethod3_SpecialInstruction.Text = "SpecialInstruction(Hex):";
            // 
            // txMethod3_Divide
            // 
            this.txMethod3_Divide.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txMethod3_Divide.Location = new System.Drawing.Point(156, 93);
            this.txMethod3_Divide.Name = "txMethod3_Divide";
            this.txMethod3_Divide.Size = new System.Drawing.Size(120, 22);
            this.txMethod3_Divide.TabIndex = 94;
            this.txMethod3_Divide.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod3_Divide
            // 
            this.lbMethod3_Divide.AutoSize = true;
            this.lbMethod3_Divide.Location = new System.Drawing.Point(76, 96);
            this.lbMethod3_Divide.Name = "lbMethod3_Divide";
            this.lbMethod3_Divide.Size = new System.Drawing.Size(77, 16);
            this.lbMethod3_Divide.TabIndex = 93;
            this.lbMethod3_Divide.Text = "Divide(Hex):";
            // 
            // txMethod3_SpecialMessage
            // 
            this.txMethod3_SpecialMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txMethod3_SpecialMessage.Location = new System.Drawing.Point(156, 57);
            this.txMethod3_SpecialMessage.Name = "txMethod3_SpecialMessage";
            this.txMethod3_SpecialMessage.Size = new System.Drawing.Size(120, 22);
            this.txMethod3_SpecialMessage.TabIndex = 92;
            this.txMethod3_SpecialMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod3_SpecialMessage
            // 
            this.lbMethod3_SpecialMessage.AutoSize = true;
            this.lbMethod3_SpecialMessage.Location = new System.Drawing.Point(14, 60);
            this.lbMethod3_SpecialMessage.Name = "lbMethod3_SpecialMessage";
            this.lbMethod3_SpecialMessage.Size = new System.Drawing.Size(139, 16);
            this.lbMethod3_SpecialMessage.TabIndex = 91;
            this.lbMethod3_SpecialMessage.Text = "SpecialMessage(Hex):";
            // 
            // txMethod3_DispFormat_MessageID
            // 
            this.txMethod3_DispFormat_MessageID.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txMethod3_DispFormat_MessageID.Location = new System.Drawing.Point(156, 21);
            this.txMethod3_DispFormat_MessageID.Name = "txMethod3_DispFormat_MessageID";
            this.txMethod3_DispFormat_MessageID.Size = new System.Drawing.Size(120, 22);
            this.txMethod3_DispFormat_MessageID.TabIndex = 90;
            this.txMethod3_DispFormat_MessageID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod3_DispFormat_MessageID
            // 
            this.lbMethod3_DispFormat_MessageID.AutoSize = true;
            this.lbMethod3_DispFormat_MessageID.Location = new System.Drawing.Point(45, 24);
            this.lbMethod3_DispFormat_MessageID.Name = "lbMethod3_DispFormat_MessageID";
            this.lbMethod3_DispFormat_MessageID.Size = new System.Drawing.Size(108, 16);
            this.lbMethod3_DispFormat_MessageID.TabIndex = 89;
            this.lbMethod3_DispFormat_MessageID.Text = "MessageID(Hex):";
            // 
            // txMethod3_entry_number
            // 
            this.txMethod3_entry_number.Location = new System.Drawing.Point(425, 33);
            this.txMethod3_entry_number.Name = "txMethod3_entry_number";
            this.txMethod3_entry_number.Size = new System.Drawing.Size(120, 22);
            this.txMethod3_entry_number.TabIndex = 99;
            this.txMethod3_entry_number.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_array_object_id_KeyPress);
            // 
            // lbMethod3_entry_number
            // 
            this.lbMethod3_entry_number.AutoSize = true;
            this.lbMethod3_entry_number.Location = new System.Drawing.Point(323, 36);
            this.lbMethod3_entry_number.Name = "lbMethod3_entry_number";
            this.lbMethod3_entry_number.Size = new System.Drawing.Size(91, 16);
            this.lbMethod3_entry_number.TabIndex = 98;
            this.lbMethod3_entry_number.Text = "entry_number:";
            // 
            // lbMethod3_array_object_id
            // 
            this.lbMethod3_array_object_id.AutoSize = true;
            this.lbMethod3_array_object_id.Location = new System.Drawing.Point(38, 36);
            this.lbMethod3_array_object_id.Name = "lbMethod3_array_object_id";
            this.lbMethod3_array_object_id.Size = new System.Drawing.Size(100, 16);
            this.lbMethod3_array_object_id.TabIndex = 96;
            this.lbMethod3_array_object_id.Text = "array_object_id:";
            // 
            // gbMethod3_1_DispNaviItem_Table74
            // 
            this.gbMethod3_1_DispNaviItem_Table74.Controls.Add(this.txMethod3_ControlWord);
            this.gbMethod3_1_DispNaviItem_Table74.Controls.Add(this.lbMethod3_ControlWord);
            this.gbMethod3_1_DispNaviItem_Table74.Controls.Add(this.txMethod3_E_TimeOut);
            this.gbMethod3_1_DispNaviItem_Table74.Controls.Add(this.lbMethod3_E_TimeOut);
            this.gbMethod3_1_DispNaviItem_Table74.Controls.Add(this.txMethod3_E_LP);
            this.gbMethod3_1_DispNaviItem_Table74.Controls.Add(this.lbMethod3_E_LP);
            this.gbMethod3_1_DispNaviItem_Table74.Controls.Add(this.txMethod3_E_SP);
            this.gbMethod3_1_DispNaviItem_Table74.Controls.Add(this.lbMethod3_E_SP);
            this.gbMethod3_1_DispNaviItem_Table74.Controls.Add(this.txMethod3_DispNaviItem_MessageID);
            this.gbMethod3_1_DispNaviItem_Table74.Controls.Add(this.lbMethod3_DispNaviItem_MessageID);
            this.gbMethod3_1_DispNaviItem_Table74.Enabled = false;
            this.gbMethod3_1_DispNaviItem_Table74.Location = new System.Drawing.Point(8, 79);
            this.gbMethod3_1_DispNaviItem_Table74.Name = "gbMethod3_1_DispNaviItem_Table74";
            this.gbMethod3_1_DispNaviItem_Table74.Size = new System.Drawing.Size(275, 239);
            this.gbMethod3_1_DispNaviItem_Table74.TabIndex = 95;
            this.gbMethod3_1_DispNaviItem_Table74.TabStop = false;
            this.gbMethod3_1_DispNaviItem_Table74.Text = "DispNaviItem(Table 74)";
            // 
            // txMethod3_ControlWord
            // 
            this.txMethod3_ControlWord.Location = new System.Drawing.Point(134, 177);
            this.txMethod3_ControlWord.Name = "txMethod3_ControlWord";
            this.txMethod3_ControlWord.Size = new System.Drawing.Size(120, 22);
            this.txMethod3_ControlWord.TabIndex = 98;
            this.txMethod3_ControlWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod3_ControlWord
            // 
            this.lbMethod3_ControlWord.AutoSize = true;
            this.lbMethod3_ControlWord.Location = new System.Drawing.Point(17, 180);
            this.lbMethod3_ControlWord.Name = "lbMethod3_ControlWord";
            this.lbMethod3_ControlWord.Size = new System.Drawing.Size(115, 16);
            this.lbMethod3_ControlWord.TabIndex = 97;
            this.lbMethod3_ControlWord.Text = "ControlWord(Hex):";
            // 
            // txMethod3_E_TimeOut
            // 
            this.txMethod3_E_TimeOut.Location = new System.Drawing.Point(134, 138);
            this.txMethod3_E_TimeOut.Name = "txMethod3_E_TimeOut";
            this.txMethod3_E_TimeOut.Size = new System.Drawing.Size(120, 22);
            this.txMethod3_E_TimeOut.TabIndex = 96;
            this.txMethod3_E_TimeOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod3_E_TimeOut
            // 
            this.lbMethod3_E_TimeOut.AutoSize = true;
            this.lbMethod3_E_TimeOut.Location = new System.Drawing.Point(24, 141);
            this.lbMethod3_E_TimeOut.Name = "lbMethod3_E_TimeOut";
            this.lbMethod3_E_TimeOut.Size = new System.Drawing.Size(108, 16);
            this.lbMethod3_E_TimeOut.TabIndex = 95;
            this.lbMethod3_E_TimeOut.Text = "E_TimeOut(Hex):";
            // 
            // txMethod3_E_LP
            // 
            this.txMethod3_E_LP.Location = new System.Drawing.Point(134, 99);
            this.txMethod3_E_LP.Name = "txMethod3_E_LP";
            this.txMethod3_E_LP.Size = new System.Drawing.Size(120, 22);
            this.txMethod3_E_LP.TabIndex = 94;
            this.txMethod3_E_LP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod3_E_LP
            // 
            this.lbMethod3_E_LP.AutoSize = true;
            this.lbMethod3_E_LP.Location = new System.Drawing.Point(57, 102);
            this.lbMethod3_E_LP.Name = "lbMethod3_E_LP";
            this.lbMethod3_E_LP.Size = new System.Drawing.Size(75, 16);
            this.lbMethod3_E_LP.TabIndex = 93;
            this.lbMethod3_E_LP.Text = "E_LP(Hex):";
            // 
            // txMethod3_E_SP
            // 
            this.txMethod3_E_SP.Location = new System.Drawing.Point(134, 60);
            this.txMethod3_E_SP.Name = "txMethod3_E_SP";
            this.txMethod3_E_SP.Size = new System.Drawing.Size(120, 22);
            this.txMethod3_E_SP.TabIndex = 92;
            this.txMethod3_E_SP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod3_E_SP
            // 
            this.lbMethod3_E_SP.AutoSize = true;
            this.lbMethod3_E_SP.Location = new System.Drawing.Point(55, 63);
            this.lbMethod3_E_SP.Name = "lbMethod3_E_SP";
            this.lbMethod3_E_SP.Size = new System.Drawing.Size(77, 16);
            this.lbMethod3_E_SP.TabIndex = 91;
            this.lbMethod3_E_SP.Text = "E_SP(Hex):";
            // 
            // txMethod3_DispNaviItem_MessageID
            // 
            this.txMethod3_DispNaviItem_MessageID.Location = new System.Drawing.Point(134, 21);
            this.txMethod3_DispNaviItem_MessageID.Name = "txMethod3_DispNaviItem_MessageID";
            this.txMethod3_DispNaviItem_MessageID.Size = new System.Drawing.Size(120, 22);
            this.txMethod3_DispNaviItem_MessageID.TabIndex = 90;
            this.txMethod3_DispNaviItem_MessageID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod3_DispNaviItem_MessageID
            // 
            this.lbMethod3_DispNaviItem_MessageID.AutoSize = true;
            this.lbMethod3_DispNaviItem_MessageID.Location = new System.Drawing.Point(24, 24);
            this.lbMethod3_DispNaviItem_MessageID.Name = "lbMethod3_DispNaviItem_MessageID";
            this.lbMethod3_DispNaviItem_MessageID.Size = new System.Drawing.Size(108, 16);
            this.lbMethod3_DispNaviItem_MessageID.TabIndex = 89;
            this.lbMethod3_DispNaviItem_MessageID.Text = "MessageID(Hex):";
            // 
            // btninsert_entry
            // 
            this.btninsert_entry.Location = new System.Drawing.Point(161, 427);
            this.btninsert_entry.Name = "btninsert_entry";
            this.btninsert_entry.Size = new System.Drawing.Size(275, 32);
            this.btninsert_entry.TabIndex = 94;
            this.btninsert_entry.Text = "insert_entry";
            this.btninsert_entry.UseVisualStyleBackColor = true;
            this.btninsert_entry.Click += new System.EventHandler(this.btninsert_entry_Click);
            // 
            // pagupdate_entry
            // 
            this.pagupdate_entry.BackColor = System.Drawing.SystemColors.Control;
            this.pagupdate_entry.Controls.Add(this.gbMethod4);
            this.pagupdate_entry.Location = new System.Drawing.Point(4, 25);
            this.pagupdate_entry.Name = "pagupdate_entry";
            this.pagupdate_entry.Size = new System.Drawing.Size(642, 490);
            this.pagupdate_entry.TabIndex = 4;
            this.pagupdate_entry.Text = "update_entry";
            // 
            // gbMethod4
            // 
            this.gbMethod4.Controls.Add(this.btnMethod4_RetrieveEntry);
            this.gbMethod4.Controls.Add(this.gbMethod4_2_ButtonList);
            this.gbMethod4.Controls.Add(this.cbMethod4_array_object_id);
            this.gbMethod4.Controls.Add(this.gbMethod4_0_DispFormat_Table27);
            this.gbMethod4.Controls.Add(this.txMethod4_entry_number);
            this.gbMethod4.Controls.Add(this.lbMethod4_entry_number);
            this.gbMethod4.Controls.Add(this.lbMethod4_array_object_id);
            this.gbMethod4.Controls.Add(this.gbMethod4_1_DispNaviItem_Table74);
            this.gbMethod4.Controls.Add(this.btnupdate_entry);
            this.gbMethod4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMethod4.Location = new System.Drawing.Point(0, 0);
            this.gbMethod4.Name = "gbMethod4";
            this.gbMethod4.Size = new System.Drawing.Size(642, 490);
            this.gbMethod4.TabIndex = 1;
            this.gbMethod4.TabStop = false;
            this.gbMethod4.Text = "update_entry (MethodId=4)";
            // 
            // btnMethod4_RetrieveEntry
            // 
            this.btnMethod4_RetrieveEntry.Location = new System.Drawing.Point(456, 29);
            this.btnMethod4_RetrieveEntry.Name = "btnMethod4_RetrieveEntry";
            this.btnMethod4_RetrieveEntry.Size = new System.Drawing.Size(123, 32);
            this.btnMethod4_RetrieveEntry.TabIndex = 111;
            this.btnMethod4_RetrieveEntry.Text = "retrieve entry";
            this.btnMethod4_RetrieveEntry.UseVisualStyleBackColor = true;
            this.btnMethod4_RetrieveEntry.Click += new System.EventHandler(this.btnMethod4_RetrieveEntry_Click);
            // 
            // gbMethod4_2_ButtonList
            // 
            this.gbMethod4_2_ButtonList.Controls.Add(this.txMethod4_ButtonList_MessageID);
            this.gbMethod4_2_ButtonList.Controls.Add(this.lbMethod4_ButtonList_MessageID);
            this.gbMethod4_2_ButtonList.Enabled = false;
            this.gbMethod4_2_ButtonList.Location = new System.Drawing.Point(8, 336);
            this.gbMethod4_2_ButtonList.Name = "gbMethod4_2_ButtonList";
            this.gbMethod4_2_ButtonList.Size = new System.Drawing.Size(275, 75);
            this.gbMethod4_2_ButtonList.TabIndex = 110;
            this.gbMethod4_2_ButtonList.TabStop = false;
            this.gbMethod4_2_ButtonList.Text = "Button List";
            // 
            // txMethod4_ButtonList_MessageID
            // 
            this.txMethod4_ButtonList_MessageID.Location = new System.Drawing.Point(134, 26);
            this.txMethod4_ButtonList_MessageID.Name = "txMethod4_ButtonList_MessageID";
            this.txMethod4_ButtonList_MessageID.Size = new System.Drawing.Size(120, 22);
            this.txMethod4_ButtonList_MessageID.TabIndex = 90;
            // 
            // lbMethod4_ButtonList_MessageID
            // 
            this.lbMethod4_ButtonList_MessageID.AutoSize = true;
            this.lbMethod4_ButtonList_MessageID.Location = new System.Drawing.Point(24, 29);
            this.lbMethod4_ButtonList_MessageID.Name = "lbMethod4_ButtonList_MessageID";
            this.lbMethod4_ButtonList_MessageID.Size = new System.Drawing.Size(108, 16);
            this.lbMethod4_ButtonList_MessageID.TabIndex = 89;
            this.lbMethod4_ButtonList_MessageID.Text = "MessageID(Hex):";
            // 
            // cbMethod4_array_object_id
            // 
            this.cbMethod4_array_object_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMethod4_array_object_id.FormattingEnabled = true;
            this.cbMethod4_array_object_id.Items.AddRange(new object[] {
            "Table 27 – 0",
            "Table 74 – 1",
            "Button List – 2"});
            this.cbMethod4_array_object_id.Location = new System.Drawing.Point(142, 33);
            this.cbMethod4_array_object_id.Name = "cbMethod4_array_object_id";
            this.cbMethod4_array_object_id.Size = new System.Drawing.Size(121, 24);
            this.cbMethod4_array_object_id.TabIndex = 109;
            this.cbMethod4_array_object_id.SelectedIndexChanged += new System.EventHandler(this.cbMethod4_array_object_id_SelectedIndexChanged);
            // 
            // gbMethod4_0_DispFormat_Table27
            // 
            this.gbMethod4_0_DispFormat_Table27.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbMethod4_0_DispFormat_Table27.Controls.Add(this.gbMethod4_Object);
            this.gbMethod4_0_DispFormat_Table27.Controls.Add(this.txMethod4_SpecialSymbol);
            this.gbMethod4_0_DispFormat_Table27.Controls.Add(this.lbMethod4_SpecialSymbol);
            this.gbMethod4_0_DispFormat_Table27.Controls.Add(this.txMethod4_Text);
            this.gbMethod4_0_DispFormat_Table27.Controls.Add(this.lbMethod4_Text);
            this.gbMethod4_0_DispFormat_Table27.Controls.Add(this.txMethod4_SpecialInstruction);
            this.gbMethod4_0_DispFormat_Table27.Controls.Add(this.lbMethod4_SpecialInstruction);
            this.gbMethod4_0_DispFormat_Table27.Controls.Add(this.txMethod4_Divide);
            this.gbMethod4_0_DispFormat_Table27.Controls.Add(this.lbMethod4_Divide);
            this.gbMethod4_0_DispFormat_Table27.Controls.Add(this.txMethod4_SpecialMessage);
            this.gbMethod4_0_DispFormat_Table27.Controls.Add(this.lbMethod4_SpecialMessage);
            this.gbMethod4_0_DispFormat_Table27.Controls.Add(this.txMethod4_DispFormat_MessageID);
            this.gbMethod4_0_DispFormat_Table27.Controls.Add(this.lbMethod4_DispFormat_MessageID);
            this.gbMethod4_0_DispFormat_Table27.Enabled = false;
            this.gbMethod4_0_DispFormat_Table27.Location = new System.Drawing.Point(300, 79);
            this.gbMethod4_0_DispFormat_Table27.Name = "gbMethod4_0_DispFormat_Table27";
            this.gbMethod4_0_DispFormat_Table27.Size = new System.Drawing.Size(312, 333);
            this.gbMethod4_0_DispFormat_Table27.TabIndex = 100;
            this.gbMethod4_0_DispFormat_Table27.TabStop = false;
            this.gbMethod4_0_DispFormat_Table27.Text = "DispFormat(Table 27)";
            // 
            // gbMethod4_Object
            // 
            this.gbMethod4_Object.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbMethod4_Object.Controls.Add(this.btnMethod4_Object_FillFF);
            this.gbMethod4_Object.Controls.Add(this.lbMethod4_ClassID);
            this.gbMethod4_Object.Controls.Add(this.txMethod4_AttrID);
            this.gbMethod4_Object.Controls.Add(this.lbMethod4_AttrID);
            this.gbMethod4_Object.Controls.Add(this.txMethod4_ClassID);
            this.gbMethod4_Object.Controls.Add(this.txMethod4_ObisCode);
            this.gbMethod4_Object.Controls.Add(this.lbMethod4_ObisCode);
            this.gbMethod4_Object.Location = new System.Drawing.Point(10, 216);
            this.gbMethod4_Object.Name = "gbMethod4_Object";
            this.gbMethod4_Object.Size = new System.Drawing.Size(272, 98);
            this.gbMethod4_Object.TabIndex = 107;
            this.gbMethod4_Object.TabStop = false;
            this.gbMethod4_Object.Text = "Object";
            // 
            // btnMethod4_Object_FillFF
            // 
            this.btnMethod4_Object_FillFF.Location = new System.Drawing.Point(8, 20);
            this.btnMethod4_Object_FillFF.Name = "btnMethod4_Object_FillFF";
            this.btnMethod4_Object_FillFF.Size = new System.Drawing.Size(48, 67);
            this.btnMethod4_Object_FillFF.TabIndex = 107;
            this.btnMethod4_Object_FillFF.Text = "Fill FF";
            this.btnMethod4_Object_FillFF.UseVisualStyleBackColor = true;
            this.btnMethod4_Object_FillFF.Click += new System.EventHandler(this.btnMethod4_Object_FillFF_Click);
            // 
            // lbMethod4_ClassID
            // 
            this.lbMethod4_ClassID.AutoSize = true;
            this.lbMethod4_ClassID.Location = new System.Drawing.Point(84, 16);
            this.lbMethod4_ClassID.Name = "lbMethod4_ClassID";
            this.lbMethod4_ClassID.Size = new System.Drawing.Size(57, 16);
            this.lbMethod4_ClassID.TabIndex = 101;
            this.lbMethod4_ClassID.Text = "ClassID:";
            // 
            // txMethod4_AttrID
            // 
            this.txMethod4_AttrID.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txMethod4_AttrID.Location = new System.Drawing.Point(145, 69);
            this.txMethod4_AttrID.Name = "txMethod4_AttrID";
            this.txMethod4_AttrID.Size = new System.Drawing.Size(120, 22);
            this.txMethod4_AttrID.TabIndex = 106;
            this.txMethod4_AttrID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod4_ClassID_KeyPress);
            // 
            // lbMethod4_AttrID
            // 
            this.lbMethod4_AttrID.AutoSize = true;
            this.lbMethod4_AttrID.Location = new System.Drawing.Point(64, 72);
            this.lbMethod4_AttrID.Name = "lbMethod4_AttrID";
            this.lbMethod4_AttrID.Size = new System.Drawing.Size(77, 16);
            this.lbMethod4_AttrID.TabIndex = 105;
            this.lbMethod4_AttrID.Text = "Attribute ID:";
            // 
            // txMethod4_ClassID
            // 
            this.txMethod4_ClassID.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txMethod4_ClassID.Location = new System.Drawing.Point(145, 13);
            this.txMethod4_ClassID.Name = "txMethod4_ClassID";
            this.txMethod4_ClassID.Size = new System.Drawing.Size(120, 22);
            this.txMethod4_ClassID.TabIndex = 102;
            this.txMethod4_ClassID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod4_ClassID_KeyPress);
            // 
            // txMethod4_ObisCode
            // 
            this.txMethod4_ObisCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txMethod4_ObisCode.Location = new System.Drawing.Point(145, 41);
            this.txMethod4_ObisCode.Name = "txMethod4_ObisCode";
            this.txMethod4_ObisCode.Size = new System.Drawing.Size(120, 22);
            this.txMethod4_ObisCode.TabIndex = 104;
            this.txMethod4_ObisCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txlogical_name_KeyPress);
            // 
            // lbMethod4_ObisCode
            // 
            this.lbMethod4_ObisCode.AutoSize = true;
            this.lbMethod4_ObisCode.Location = new System.Drawing.Point(68, 44);
            this.lbMethod4_ObisCode.Name = "lbMethod4_ObisCode";
            this.lbMethod4_ObisCode.Size = new System.Drawing.Size(73, 16);
            this.lbMethod4_ObisCode.TabIndex = 103;
            this.lbMethod4_ObisCode.Text = "Obis Code:";
            // 
            // txMethod4_SpecialSymbol
            // 
            this.txMethod4_SpecialSymbol.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txMethod4_SpecialSymbol.Location = new System.Drawing.Point(156, 191);
            this.txMethod4_SpecialSymbol.Name = "txMethod4_SpecialSymbol";
            this.txMethod4_SpecialSymbol.Size = new System.Drawing.Size(120, 22);
            this.txMethod4_SpecialSymbol.TabIndex = 100;
            this.txMethod4_SpecialSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod4_SpecialSymbol
            // 
            this.lbMethod4_SpecialSymbol.AutoSize = true;
            this.lbMethod4_SpecialSymbol.Location = new System.Drawing.Point(23, 194);
            this.lbMethod4_SpecialSymbol.Name = "lbMethod4_SpecialSymbol";
            this.lbMethod4_SpecialSymbol.Size = new System.Drawing.Size(130, 16);
            this.lbMethod4_SpecialSymbol.TabIndex = 99;
            this.lbMethod4_SpecialSymbol.Text = "SpecialSymbol(Hex):";
            // 
            // txMethod4_Text
            // 
            this.txMethod4_Text.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txMethod4_Text.Location = new System.Drawing.Point(156, 157);
            this.txMethod4_Text.Name = "txMethod4_Text";
            this.txMethod4_Text.Size = new System.Drawing.Size(120, 22);
            this.txMethod4_Text.TabIndex = 98;
            this.txMethod4_Text.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod4_Text
            // 
            this.lbMethod4_Text.AutoSize = true;
            this.lbMethod4_Text.Location = new System.Drawing.Point(86, 160);
            this.lbMethod4_Text.Name = "lbMethod4_Text";
            this.lbMethod4_Text.Size = new System.Drawing.Size(67, 16);
            this.lbMethod4_Text.TabIndex = 97;
            this.lbMethod4_Text.Text = "Text(Hex):";
            // 
            // txMethod4_SpecialInstruction
            // 
            this.txMethod4_SpecialInstruction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txMethod4_SpecialInstruction.Location = new System.Drawing.Point(156, 123);
            this.txMethod4_SpecialInstruction.Name = "txMethod4_SpecialInstruction";
            this.txMethod4_SpecialInstruction.Size = new System.Drawing.Size(120, 22);
            this.txMethod4_SpecialInstruction.TabIndex = 96;
            this.txMethod4_SpecialInstruction.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod4_SpecialInstruction
            // 
            this.lbMethod4_SpecialInstruction.AutoSize = true;
            this.lbMethod4_SpecialInstruction.Location = new System.Drawing.Point(7, 126);
            this.lbMethod4_SpecialInstruction.Name = "lbMethod4_SpecialInstruction";
            this.lbMethod4_SpecialInstruction.Size = new System.Drawing.Size(146, 16);
            this.lbMethod4_SpecialInstruction.TabIndex = 95;
            this.lbMethod4_SpecialInstruction.Text = "SpecialInstruction(Hex):";
            // 
            // txMethod4_Divide
            // 
            this.txMethod4_Divide.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txMethod4_Divide.Location = new System.Drawing.Point(156, 89);
            this.txMethod4_Divide.Name = "txMethod4_Divide";
            this.txMethod4_Divide.Size = new System.Drawing.Size(120, 22);
            this.txMethod4_Divide.TabIndex = 94;
            this.txMethod4_Divide.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod4_Divide
            // 
            this.lbMethod4_Divide.AutoSize = true;
            this.lbMethod4_Divide.Location = new System.Drawing.Point(76, 92);
            this.lbMethod4_Divide.Name = "lbMethod4_Divide";
            this.lbMethod4_Divide.Size = new System.Drawing.Size(77, 16);
            this.lbMethod4_Divide.TabIndex = 93;
            this.lbMethod4_Divide.Text = "Divide(Hex):";
            // 
            // txMethod4_SpecialMessage
            // 
            this.txMethod4_SpecialMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txMethod4_SpecialMessage.Location = new System.Drawing.Point(156, 55);
            this.txMethod4_SpecialMessage.Name = "txMethod4_SpecialMessage";
            this.txMethod4_SpecialMessage.Size = new System.Drawing.Size(120, 22);
            this.txMethod4_SpecialMessage.TabIndex = 92;
            this.txMethod4_SpecialMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod4_SpecialMessage
            // 
            this.lbMethod4_SpecialMessage.AutoSize = true;
            this.lbMethod4_SpecialMessage.Location = new System.Drawing.Point(14, 58);
            this.lbMethod4_SpecialMessage.Name = "lbMethod4_SpecialMessage";
            this.lbMethod4_SpecialMessage.Size = new System.Drawing.Size(139, 16);
            this.lbMethod4_SpecialMessage.TabIndex = 91;
            this.lbMethod4_SpecialMessage.Text = "SpecialMessage(Hex):";
            // 
            // txMethod4_DispFormat_MessageID
            // 
            this.txMethod4_DispFormat_MessageID.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txMethod4_DispFormat_MessageID.Location = new System.Drawing.Point(156, 21);
            this.txMethod4_DispFormat_MessageID.Name = "txMethod4_DispFormat_MessageID";
            this.txMethod4_DispFormat_MessageID.Size = new System.Drawing.Size(120, 22);
            this.txMethod4_DispFormat_MessageID.TabIndex = 90;
            this.txMethod4_DispFormat_MessageID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod4_DispFormat_MessageID
            // 
            this.lbMethod4_DispFormat_MessageID.AutoSize = true;
            this.lbMethod4_DispFormat_MessageID.Location = new System.Drawing.Point(45, 24);
            this.lbMethod4_DispFormat_MessageID.Name = "lbMethod4_DispFormat_MessageID";
            this.lbMethod4_DispFormat_MessageID.Size = new System.Drawing.Size(108, 16);
            this.lbMethod4_DispFormat_MessageID.TabIndex = 89;
            this.lbMethod4_DispFormat_MessageID.Text = "MessageID(Hex):";
            // 
            // txMethod4_entry_number
            // 
            this.txMethod4_entry_number.Location = new System.Drawing.Point(373, 34);
            this.txMethod4_entry_number.Name = "txMethod4_entry_number";
            this.txMethod4_entry_number.Size = new System.Drawing.Size(75, 22);
            this.txMethod4_entry_number.TabIndex = 99;
            this.txMethod4_entry_number.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_array_object_id_KeyPress);
            // 
            // lbMethod4_entry_number
            // 
            this.lbMethod4_entry_number.AutoSize = true;
            this.lbMethod4_entry_number.Location = new System.Drawing.Point(280, 37);
            this.lbMethod4_entry_number.Name = "lbMethod4_entry_number";
            this.lbMethod4_entry_number.Size = new System.Drawing.Size(91, 16);
            this.lbMethod4_entry_number.TabIndex = 98;
            this.lbMethod4_entry_number.Text = "entry_number:";
            // 
            // lbMethod4_array_object_id
            // 
            this.lbMethod4_array_object_id.AutoSize = true;
            this.lbMethod4_array_object_id.Location = new System.Drawing.Point(38, 37);
            this.lbMethod4_array_object_id.Name = "lbMethod4_array_object_id";
            this.lbMethod4_array_object_id.Size = new System.Drawing.Size(100, 16);
            this.lbMethod4_array_object_id.TabIndex = 96;
            this.lbMethod4_array_object_id.Text = "array_object_id:";
            // 
            // gbMethod4_1_DispNaviItem_Table74
            // 
            this.gbMethod4_1_DispNaviItem_Table74.Controls.Add(this.txMethod4_ControlWord);
            this.gbMethod4_1_DispNaviItem_Table74.Controls.Add(this.lbMethod4_ControlWord);
            this.gbMethod4_1_DispNaviItem_Table74.Controls.Add(this.txMethod4_E_TimeOut);
            this.gbMethod4_1_DispNaviItem_Table74.Controls.Add(this.lbMethod4_E_TimeOut);
            this.gbMethod4_1_DispNaviItem_Table74.Controls.Add(this.txMethod4_E_LP);
            this.gbMethod4_1_DispNaviItem_Table74.Controls.Add(this.lbMethod4_E_LP);
            this.gbMethod4_1_DispNaviItem_Table74.Controls.Add(this.txMethod4_E_SP);
            this.gbMethod4_1_DispNaviItem_Table74.Controls.Add(this.lbMethod4_E_SP);
            this.gbMethod4_1_DispNaviItem_Table74.Controls.Add(this.txMethod4_DispNaviItem_MessageID);
            this.gbMethod4_1_DispNaviItem_Table74.Controls.Add(this.lbMethod4_DispNaviItem_MessageID);
            this.gbMethod4_1_DispNaviItem_Table74.Enabled = false;
            this.gbMethod4_1_DispNaviItem_Table74.Location = new System.Drawing.Point(8, 79);
            this.gbMethod4_1_DispNaviItem_Table74.Name = "gbMethod4_1_DispNaviItem_Table74";
            this.gbMethod4_1_DispNaviItem_Table74.Size = new System.Drawing.Size(275, 239);
            this.gbMethod4_1_DispNaviItem_Table74.TabIndex = 95;
            this.gbMethod4_1_DispNaviItem_Table74.TabStop = false;
            this.gbMethod4_1_DispNaviItem_Table74.Text = "DispNaviItem(Table 74)";
            // 
            // txMethod4_ControlWord
            // 
            this.txMethod4_ControlWord.Location = new System.Drawing.Point(134, 177);
            this.txMethod4_ControlWord.Name = "txMethod4_ControlWord";
            this.txMethod4_ControlWord.Size = new System.Drawing.Size(120, 22);
            this.txMethod4_ControlWord.TabIndex = 98;
            this.txMethod4_ControlWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod4_ControlWord
            // 
            this.lbMethod4_ControlWord.AutoSize = true;
            this.lbMethod4_ControlWord.Location = new System.Drawing.Point(17, 180);
            this.lbMethod4_ControlWord.Name = "lbMethod4_ControlWord";
            this.lbMethod4_ControlWord.Size = new System.Drawing.Size(115, 16);
            this.lbMethod4_ControlWord.TabIndex = 97;
            this.lbMethod4_ControlWord.Text = "ControlWord(Hex):";
            // 
            // txMethod4_E_TimeOut
            // 
            this.txMethod4_E_TimeOut.Location = new System.Drawing.Point(134, 138);
            this.txMethod4_E_TimeOut.Name = "txMethod4_E_TimeOut";
            this.txMethod4_E_TimeOut.Size = new System.Drawing.Size(120, 22);
            this.txMethod4_E_TimeOut.TabIndex = 96;
            this.txMethod4_E_TimeOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod4_E_TimeOut
            // 
            this.lbMethod4_E_TimeOut.AutoSize = true;
            this.lbMethod4_E_TimeOut.Location = new System.Drawing.Point(24, 141);
            this.lbMethod4_E_TimeOut.Name = "lbMethod4_E_TimeOut";
            this.lbMethod4_E_TimeOut.Size = new System.Drawing.Size(108, 16);
            this.lbMethod4_E_TimeOut.TabIndex = 95;
            this.lbMethod4_E_TimeOut.Text = "E_TimeOut(Hex):";
            // 
            // txMethod4_E_LP
            // 
            this.txMethod4_E_LP.Location = new System.Drawing.Point(134, 99);
            this.txMethod4_E_LP.Name = "txMethod4_E_LP";
            this.txMethod4_E_LP.Size = new System.Drawing.Size(120, 22);
            this.txMethod4_E_LP.TabIndex = 94;
            this.txMethod4_E_LP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod4_E_LP
            // 
            this.lbMethod4_E_LP.AutoSize = true;
            this.lbMethod4_E_LP.Location = new System.Drawing.Point(57, 102);
            this.lbMethod4_E_LP.Name = "lbMethod4_E_LP";
            this.lbMethod4_E_LP.Size = new System.Drawing.Size(75, 16);
            this.lbMethod4_E_LP.TabIndex = 93;
            this.lbMethod4_E_LP.Text = "E_LP(Hex):";
            // 
            // txMethod4_E_SP
            // 
            this.txMethod4_E_SP.Location = new System.Drawing.Point(134, 60);
            this.txMethod4_E_SP.Name = "txMethod4_E_SP";
            this.txMethod4_E_SP.Size = new System.Drawing.Size(120, 22);
            this.txMethod4_E_SP.TabIndex = 92;
            this.txMethod4_E_SP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod4_E_SP
            // 
            this.lbMethod4_E_SP.AutoSize = true;
            this.lbMethod4_E_SP.Location = new System.Drawing.Point(55, 63);
            this.lbMethod4_E_SP.Name = "lbMethod4_E_SP";
            this.lbMethod4_E_SP.Size = new System.Drawing.Size(77, 16);
            this.lbMethod4_E_SP.TabIndex = 91;
            this.lbMethod4_E_SP.Text = "E_SP(Hex):";
            // 
            // txMethod4_DispNaviItem_MessageID
            // 
            this.txMethod4_DispNaviItem_MessageID.Location = new System.Drawing.Point(134, 21);
            this.txMethod4_DispNaviItem_MessageID.Name = "txMethod4_DispNaviItem_MessageID";
            this.txMethod4_DispNaviItem_MessageID.Size = new System.Drawing.Size(120, 22);
            this.txMethod4_DispNaviItem_MessageID.TabIndex = 90;
            this.txMethod4_DispNaviItem_MessageID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txMethod3_DispNaviItem_MessageID_KeyPress);
            // 
            // lbMethod4_DispNaviItem_MessageID
            // 
            this.lbMethod4_DispNaviItem_MessageID.AutoSize = true;
            this.lbMethod4_DispNaviItem_MessageID.Location = new System.Drawing.Point(24, 24);
            this.lbMethod4_DispNaviItem_MessageID.Name = "lbMethod4_DispNaviItem_MessageID";
            this.lbMethod4_DispNaviItem_MessageID.Size = new System.Drawing.Size(108, 16);
            this.lbMethod4_DispNaviItem_MessageID.TabIndex = 89;
            this.lbMethod4_DispNaviItem_MessageID.Text = "MessageID(Hex):";
            // 
            // btnupdate_entry
            // 
            this.btnupdate_entry.Location = new System.Drawing.Point(166, 429);
            this.btnupdate_entry.Name = "btnupdate_entry";
            this.btnupdate_entry.Size = new System.Drawing.Size(275, 32);
            this.btnupdate_entry.TabIndex = 94;
            this.btnupdate_entry.Text = "update_entry";
            this.btnupdate_entry.UseVisualStyleBackColor = true;
            this.btnupdate_entry.Click += new System.EventHandler(this.btnupdate_entry_Click);
            // 
            // pagremove_entries
            // 
            this.pagremove_entries.BackColor = System.Drawing.SystemColors.Control;
            this.pagremove_entries.Controls.Add(this.gbremove_entries);
            this.pagremove_entries.Location = new System.Drawing.Point(4, 25);
            this.pagremove_entries.Name = "pagremove_entries";
            this.pagremove_entries.Size = new System.Drawing.Size(642, 490);
            this.pagremove_entries.TabIndex = 5;
            this.pagremove_entries.Text = "remove_entries";
            // 
            // gbremove_entries
            // 
            this.gbremove_entries.Controls.Add(this.pnlremove_entries);
            this.gbremove_entries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbremove_entries.Location = new System.Drawing.Point(0, 0);
            this.gbremove_entries.Name = "gbremove_entries";
            this.gbremove_entries.Size = new System.Drawing.Size(642, 490);
            this.gbremove_entries.TabIndex = 3;
            this.gbremove_entries.TabStop = false;
            this.gbremove_entries.Text = "remove_entries (MethodId=5)";
            // 
            // pnlremove_entries
            // 
            this.pnlremove_entries.Controls.Add(this.cbMethod5_array_object_id);
            this.pnlremove_entries.Controls.Add(this.lbMethod5_array_object_id);
            this.pnlremove_entries.Controls.Add(this.txMethod5_to_entry);
            this.pnlremove_entries.Controls.Add(this.lbMethod5_to_entry);
            this.pnlremove_entries.Controls.Add(this.btnremove_entries);
            this.pnlremove_entries.Controls.Add(this.txMethod5_from_entry);
            this.pnlremove_entries.Controls.Add(this.lbMethod5_from_entry);
            this.pnlremove_entries.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlremove_entries.Location = new System.Drawing.Point(3, 18);
            this.pnlremove_entries.Name = "pnlremove_entries";
            this.pnlremove_entries.Size = new System.Drawing.Size(636, 84);
            this.pnlremove_entries.TabIndex = 99;
            // 
            // cbMethod5_array_object_id
            // 
            this.cbMethod5_array_object_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMethod5_array_object_id.FormattingEnabled = true;
            this.cbMethod5_array_object_id.Items.AddRange(new object[] {
            "Table 27 – 0",
            "Table 74 – 1",
            "Button List – 2"});
            this.cbMethod5_array_object_id.Location = new System.Drawing.Point(124, 10);
            this.cbMethod5_array_object_id.Name = "cbMethod5_array_object_id";
            this.cbMethod5_array_object_id.Size = new System.Drawing.Size(121, 24);
            this.cbMethod5_array_object_id.TabIndex = 110;
            // 
            // lbMethod5_array_object_id
            // 
            this.lbMethod5_array_object_id.AutoSize = true;
            this.lbMethod5_array_object_id.Location = new System.Drawing.Point(27, 13);
            this.lbMethod5_array_object_id.Name = "lbMethod5_array_object_id";
            this.lbMethod5_array_object_id.Size = new System.Drawing.Size(100, 16);
            this.lbMethod5_array_object_id.TabIndex = 89;
            this.lbMethod5_array_object_id.Text = "array_object_id:";
            // 
            // txMethod5_to_entry
            // 
            this.txMethod5_to_entry.Location = new System.Drawing.Point(506, 10);
            this.txMethod5_to_entry.Name = "txMethod5_to_entry";
            this.txMethod5_to_entry.Size = new System.Drawing.Size(78, 22);
            this.txMethod5_to_entry.TabIndex = 98;
            // 
            // lbMethod5_to_entry
            // 
            this.lbMethod5_to_entry.AutoSize = true;
            this.lbMethod5_to_entry.Location = new System.Drawing.Point(444, 13);
            this.lbMethod5_to_entry.Name = "lbMethod5_to_entry";
            this.lbMethod5_to_entry.Size = new System.Drawing.Size(59, 16);
            this.lbMethod5_to_entry.TabIndex = 97;
            this.lbMethod5_to_entry.Text = "to_entry:";
            // 
            // btnremove_entries
            // 
            this.btnremove_entries.Location = new System.Drawing.Point(333, 43);
            this.btnremove_entries.Name = "btnremove_entries";
            this.btnremove_entries.Size = new System.Drawing.Size(251, 32);
            this.btnremove_entries.TabIndex = 94;
            this.btnremove_entries.Text = "remove_entries";
            this.btnremove_entries.UseVisualStyleBackColor = true;
            this.btnremove_entries.Click += new System.EventHandler(this.btnremove_entries_Click);
            // 
            // txMethod5_from_entry
            // 
            this.txMethod5_from_entry.Location = new System.Drawing.Point(342, 10);
            this.txMethod5_from_entry.Name = "txMethod5_from_entry";
            this.txMethod5_from_entry.Size = new System.Drawing.Size(78, 22);
            this.txMethod5_from_entry.TabIndex = 96;
            // 
            // lbMethod5_from_entry
            // 
            this.lbMethod5_from_entry.AutoSize = true;
            this.lbMethod5_from_entry.Location = new System.Drawing.Point(266, 13);
            this.lbMethod5_from_entry.Name = "lbMethod5_from_entry";
            this.lbMethod5_from_entry.Size = new System.Drawing.Size(73, 16);
            this.lbMethod5_from_entry.TabIndex = 95;
            this.lbMethod5_from_entry.Text = "from_entry:";
            // 
            // ArrayManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "ArrayManagerForm";
            this.Text = "ArrayManagerForm";
            this.Load += new System.EventHandler(this.ArrayManagerForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gbarray_object_list.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlarray_object_list_Detail.ResumeLayout(false);
            this.pnlarray_object_list_Detail.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.pagretrieve_number_of_entries.ResumeLayout(false);
            this.gbretrieve_number_of_entries.ResumeLayout(false);
            this.gbMethod1_numberofentries.ResumeLayout(false);
            this.gbMethod1_numberofentries.PerformLayout();
            this.gbMethod1_array_object_id.ResumeLayout(false);
            this.gbMethod1_array_object_id.PerformLayout();
            this.pagretrieve_entries.ResumeLayout(false);
            this.gbMethodId2.ResumeLayout(false);
            this.gbMethodId2_Returns.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.paginsert_entry.ResumeLayout(false);
            this.gbMethod3.ResumeLayout(false);
            this.gbMethod3.PerformLayout();
            this.gbMethod3_2_ButtonList.ResumeLayout(false);
            this.gbMethod3_2_ButtonList.PerformLayout();
            this.gbMethod3_0_DispFormat_Table27.ResumeLayout(false);
            this.gbMethod3_0_DispFormat_Table27.PerformLayout();
            this.gbMethod3_Object.ResumeLayout(false);
            this.gbMethod3_Object.PerformLayout();
            this.gbMethod3_1_DispNaviItem_Table74.ResumeLayout(false);
            this.gbMethod3_1_DispNaviItem_Table74.PerformLayout();
            this.pagupdate_entry.ResumeLayout(false);
            this.gbMethod4.ResumeLayout(false);
            this.gbMethod4.PerformLayout();
            this.gbMethod4_2_ButtonList.ResumeLayout(false);
            this.gbMethod4_2_ButtonList.PerformLayout();
            this.gbMethod4_0_DispFormat_Table27.ResumeLayout(false);
            this.gbMethod4_0_DispFormat_Table27.PerformLayout();
            this.gbMethod4_Object.ResumeLayout(false);
            this.gbMethod4_Object.PerformLayout();
            this.gbMethod4_1_DispNaviItem_Table74.ResumeLayout(false);
            this.gbMethod4_1_DispNaviItem_Table74.PerformLayout();
            this.pagremove_entries.ResumeLayout(false);
            this.gbremove_entries.ResumeLayout(false);
            this.pnlremove_entries.ResumeLayout(false);
            this.pnlremove_entries.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Disposes the component container when disposing and it exists, then defers to the base
        /// form for its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Appends one row built from the detail inputs. CheckValid only rejects empty inputs, so a
        /// class_id outside 0–65535, or an attribute_index outside -128–127 (for example "200"),
        /// throws inside Convert. The catch shows that message and no row is added.
        /// </summary>
        private void btnAdd_array_object_list_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckValid() == false)
                    return;
                array_object_list_definition item = new array_object_list_definition();
                // The combobox position becomes the id. Choosing "Table 74 – 1" (index 1) stores
                // array_object_id 1.
                item.array_object_id = Convert.ToByte(cbarray_object_id.SelectedIndex);
                // The logical name typed in dotted form is converted by OBISCode2Hex. FillListItem
                // converts it back with Hex2OBISCode for display.
                item.array_object_list_element = new array_object_definition()
                {
                    class_id = Convert.ToUInt16(txclass_id.Text),
                    logical_name = SmartSet.Common.Common.OBISCode2Hex(txlogical_name.Text),
                    attribute_index = Convert.ToSByte(txattribute_index.Text)
                };

                // The item is added before FillListItem runs, so Items.Count already includes it.
                // With two rows present, the new row is numbered "3".
                ListViewItem lvi = new ListViewItem();
                lvi.Tag = item;
                lvarray_object_list.Items.Add(lvi);
                FillListItem(lvi, item, lvarray_object_list.Items.Count.ToString());
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message.ToString(), SmartSet.en_state.en_error);
            }
        }
        /// <summary>
        /// Rewrites every column of one row from a definition: the number text, the id, class_id,
        /// the dotted logical name, attribute_index and a description. Rows with no Tag are left
        /// untouched, which is why callers set Tag before calling.
        /// </summary>
        private void FillListItem(ListViewItem item, array_object_list_definition stru, string no)
        {
            if (item != null && item.Tag != null)
            {
                item.SubItems.Clear();
                item.Text = no;
                item.SubItems.Add(stru.array_object_id.ToString());
                item.SubItems.Add(stru.array_object_list_element.class_id.ToString());
                item.SubItems.Add(SmartSet.Common.Common.Hex2OBISCode(stru.array_object_list_element.logical_name));
                item.SubItems.Add(stru.array_object_list_element.attribute_index.ToString());

                // Tries a description matched on logical name, class and attribute index first. If
                // that yields nothing, it falls back to a lookup by logical name and class only,
                // through dlmsOper.
                string desc = Global.GetDescriptionByIdAndAttr(stru.array_object_list_element.logical_name, stru.array_object_list_element.class_id, stru.array_object_list_element.attribute_index);
                if (string.IsNullOrEmpty(desc))
                    desc = Global.GetDescription(dlmsOper, stru.array_object_list_element.logical_name, stru.array_object_list_element.class_id);
                item.SubItems.Add(desc);
            }
        }

        /// <summary>
        /// Checks the detail inputs in screen order and stops at the first empty one, focusing it
        /// and showing a warning. Only emptiness is checked here; numeric range errors surface
        /// later as conversion exceptions.
        /// </summary>
        private bool CheckValid()
        {
            if (cbarray_object_id.SelectedIndex < 0)
            {
                ShowStatusText("array_object_id is null", SmartSet.en_state.en_warning);
                cbarray_object_id.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txclass_id.Text.Trim()))
            {
                ShowStatusText("class_id is null", SmartSet.en_state.en_warning);
                txclass_id.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txlogical_name.Text.Trim()))
            {
                ShowStatusText("logical_name is null", SmartSet.en_state.en_warning);
                txlogical_name.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txattribute_index.Text.Trim()))
            {
                ShowStatusText("attribute_index is null", SmartSet.en_state.en_warning);
                txattribute_index.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Overwrites every selected row with one definition built from the detail inputs. Each row
        /// keeps its existing number text, so numbering does not change. With no selection nothing
        /// happens, not even validation.
        /// </summary>
        private void btnModify_array_object_list_Click(object sender, EventArgs e)
        {
            if (lvarray_object_list.SelectedItems.Count > 0)
            {
                if (CheckValid() == false)
                    return;
                array_object_list_definition item = new array_object_list_definition();
                item.array_object_id = Convert.ToByte(cbarray_object_id.SelectedIndex);
                item.array_object_list_element = new array_object_definition()
                {
                    class_id = Convert.ToUInt16(txclass_id.Text),
                    logical_name = SmartSet.Common.Common.OBISCode2Hex(txlogical_name.Text),
                    attribute_index = Convert.ToSByte(txattribute_index.Text)
                };

                // All selected rows receive the same values, so selecting three rows and pressing
                // Modify makes them identical apart from their numbers.
                foreach (ListViewItem lvi in lvarray_object_list.SelectedItems)
                {
                    lvi.Tag = item;
                    FillListItem(lvi, item, lvi.Text);
                }
            }
        }

        /// <summary>
        /// Removes the selected rows, then rebuilds the remaining rows so their numbers run 1 to n
        /// again. For example, deleting row 2 of 4 leaves rows numbered 1, 2 and 3.
        /// </summary>
        private void btnDel_array_object_list_Click(object sender, EventArgs e)
        {
            if (lvarray_object_list.SelectedItems.Count > 0)
            {
                foreach (ListViewItem lvi in lvarray_object_list.SelectedItems)
                {
                    lvarray_object_list.Items.Remove(lvi);
                }
            }
            if (lvarray_object_list.Items.Count > 0)
            {
                // The Tags are collected before Clear because clearing the view drops the items,
                // and with them the definitions needed to rebuild the rows.
                List<array_object_list_definition> list = new List<array_object_list_definition>();
                foreach (ListViewItem lvi in lvarray_object_list.Items)
                {
                    list.Add((array_object_list_definition)lvi.Tag);
                }
                lvarray_object_list.Items.Clear();
                for (int i = 0; i < list.Count; i++)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Tag = list[i];
                    lvarray_object_list.Items.Add(lvi);
                    FillListItem(lvi, list[i], (i + 1).ToString());
                }
            }
        }

        /// <summary>
        /// Writes the current rows of the local list, as displayed, to a text export through
        /// Global.ExportToCSVorTXT. The status text reflects its boolean result.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (Global.ExportToCSVorTXT(lvarray_object_list, "array_object_list", "txt"))
            {
                ShowStatusText("Export OK", SmartSet.en_state.en_normal);
            }
            else
            {
                ShowStatusText("Export Failed", SmartSet.en_state.en_error);
            }
        }

        /// <summary>
        /// Global.Start and Global.End bracket the device read around the pressed button. The
        /// finally block runs End even when the read throws.
        /// </summary>
        private void btnRead_array_object_list_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Read_array_object_list();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, SmartSet.en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// Reads the attribute into arrayManagerClass.array_object_list. On success it rebuilds the
        /// list view from that data. On failure the rows already in the view stay, and the library
        /// error message is shown.
        /// </summary>
        private void Read_array_object_list()
        {
            if (arrayManagerClass != null && dlmsOper != null)
            {
                if (arrayManagerClass.Read(dlmsOper))
                {
                    Showarray_object_list();
                    ShowStatusText(SmartSet.Const.S_Read + "array_object_list " + SmartSet.Const.S_Succ);
                }
                else
                {
                    ShowStatusText(SmartSet.Const.S_Read + "array_object_list " + SmartSet.Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Clears first, so a null or empty list from the device leaves an empty view rather than
        /// stale rows. Rows are numbered in the order the device returned them.
        /// </summary>
        private void Showarray_object_list()
        {
            lvarray_object_list.Items.Clear();
            if (arrayManagerClass != null && arrayManagerClass.array_object_list != null
                && arrayManagerClass.array_object_list.Count > 0)
            {
                foreach (array_object_list_definition item in arrayManagerClass.array_object_list)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Tag = item;
                    lvarray_object_list.Items.Add(lvi);
                    FillListItem(lvi, item, lvarray_object_list.Items.Count.ToString());
                }
            }
        }
        /// <summary>
        /// Same Start/End bracketing as Read, around the write of the local list.
        /// </summary>
        private void btnSet_array_object_list_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Set_array_object_list();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, SmartSet.en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// Replaces the object's list with the rows of the view in display order, then writes it.
        /// With no rows, an empty list is assigned, so Set then sends an empty array_object_list.
        /// </summary>
        private void Set_array_object_list()
        {
            if (arrayManagerClass != null && dlmsOper != null)
            {
                arrayManagerClass.array_object_list = new List<array_object_list_definition>();
                if (lvarray_object_list.Items.Count > 0)
                {
                    List<array_object_list_definition> list = new List<array_object_list_definition>();
                    foreach (ListViewItem lvi in lvarray_object_list.Items)
                    {
                        // The Tag is the data source, so a row's displayed text has no effect on
                        // what is written.
                        array_object_list_definition item = (array_object_list_definition)lvi.Tag;
                        list.Add(item);
                    }
                    arrayManagerClass.array_object_list = list;
                }
                if (arrayManagerClass.Set(dlmsOper))
                {
                    ShowStatusText(SmartSet.Const.S_Set + "array_object_list " + SmartSet.Const.S_Succ);
                }
                else
                {
                    ShowStatusText(SmartSet.Const.S_Set + "array_object_list " + SmartSet.Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The base form's shared Read button forwards to the tab-1 Read button only while that
        /// button is visible. DoComponentRights hides it when reading is not allowed, so the
        /// forward also respects rights.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            if (btnRead_array_object_list.Visible)
                btnRead_array_object_list.PerformClick();
        }

        /// <summary>
        /// Forwards the base form's Set button to the tab-1 Set button under the same visibility
        /// rule.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (btnSet_array_object_list.Visible)
                btnSet_array_object_list.PerformClick();
        }

        /// <summary>
        /// Runs method 1 for the chosen array_object_id. The early return for a missing selection
        /// still passes through finally, so Global.End always runs.
        /// </summary>
        private void btnretrieve_number_of_entries_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (cbMethod1_array_object_id.SelectedIndex < 0)
                {
                    ShowStatusText("array_object_id is null", SmartSet.en_state.en_warning);
                    cbMethod1_array_object_id.Focus();
                    return;
                }

                retrieve_number_of_entries();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, SmartSet.en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// result starts at 0 and is filled through ref by the call. It is displayed only on
        /// success, as decimal text.
        /// </summary>
        private void retrieve_number_of_entries()
        {
            if (arrayManagerClass != null && dlmsOper != null)
            {
                byte array_object_id = Convert.ToByte(cbMethod1_array_object_id.SelectedIndex);
                UInt16 result = 0;
                if (arrayManagerClass.retrieve_number_of_entries(dlmsOper, array_object_id, ref result))
                {
                    txMethod1_numberofentries.Text = result.ToString();
                    ShowStatusText("retrieve_number_of_entries " + SmartSet.Const.S_Succ);
                }
                else
                {
                    ShowStatusText("retrieve_number_of_entries " + SmartSet.Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Only checks that the id is chosen and that both bounds are non-empty. Non-numeric text,
        /// or a value above 65535, makes the conversion in retrieve_entries throw, and the catch
        /// reports it.
        /// </summary>
        private void btnretrieve_entries_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (cbMethodId2_array_object_id.SelectedIndex < 0)
                {
                    ShowStatusText("array_object_id is null", SmartSet.en_state.en_warning);
                    cbMethodId2_array_object_id.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txMethodId2_from_entry.Text))
                {
                    ShowStatusText("from_entry is null", SmartSet.en_state.en_warning);
                    txMethodId2_from_entry.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txMethodId2_to_entry.Text))
                {
                    ShowStatusText("to_entry is null", SmartSet.en_state.en_warning);
                    txMethodId2_to_entry.Focus();
                    return;
                }
                retrieve_entries();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, SmartSet.en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Clears the result view before calling the device, so a failed call leaves no columns and
        /// no rows from an earlier run.
        /// </summary>
        private void retrieve_entries()
        {
            if (arrayManagerClass != null && dlmsOper != null)
            {
                lvMethodId2_Returns.Columns.Clear();
                lvMethodId2_Returns.Items.Clear();

                byte array_object_id = Convert.ToByte(cbMethodId2_array_object_id.SelectedIndex);
                // The bounds are sent as typed. For example, "1" and "3" request entries 1 to 3;
                // the order of the bounds is not checked here.
                UInt16 from_entry = Convert.ToUInt16(txMethodId2_from_entry.Text);
                UInt16 to_entry = Convert.ToUInt16(txMethodId2_to_entry.Text);

                List<object> result = new List<object>();
                if (arrayManagerClass.retrieve_entries(dlmsOper, array_object_id, from_entry, to_entry, ref result))
                {
                    retrieve_entries_ShowResult(result);
                    ShowStatusText("retrieve_entries " + SmartSet.Const.S_Succ);
                }
                else
                {
                    ShowStatusText("retrieve_entries " + SmartSet.Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Picks the result layout from the type of the first element and then casts every element
        /// to that type. The returned list is therefore expected to hold entries of one kind. A
        /// null or empty list leaves the view with no columns.
        /// </summary>
        private void retrieve_entries_ShowResult(List<object> lstRlt)
        {
            {
                lvMethodId2_Returns.Columns.Clear();
                lvMethodId2_Returns.Items.Clear();
                if (lstRlt != null && lstRlt.Count > 0)
                {
                    // Navigation-item layout: five byte fields, each shown as two uppercase hex
                    // digits. For example, a value of 10 appears as "0A".
                    if (lstRlt[0] is Struct_Cervantes_DispNaviItem)
                    {
                        lvMethodId2_Returns.Columns.Add("No.");
                        lvMethodId2_Returns.Columns.Add("MessageID(Hex)");
                        lvMethodId2_Returns.Columns.Add("E_SP(Hex)");
                        lvMethodId2_Returns.Columns.Add("E_LP(Hex)");
                        lvMethodId2_Returns.Columns.Add("E_TimeOut(Hex)");
                        lvMethodId2_Returns.Columns.Add("ControlWord(Hex)");

                        foreach (object result in lstRlt)
                        {
                            Struct_Cervantes_DispNaviItem tmpResult = (Struct_Cervantes_DispNaviItem)result;
                            ListViewItem lvi = new ListViewItem();
                            lvi.Tag = tmpResult;
                            // Numbers rows from 1 using the count already in the view. The first
                            // row gets "1" and the fifth gets "5".
                            lvi.Text = (lvMethodId2_Returns.Items.Count + 1).ToString();
                            lvi.SubItems.Add(tmpResult.MessageID.ToString("X2"));
                            lvi.SubItems.Add(tmpResult.E_SP.ToString("X2"));
                            lvi.SubItems.Add(tmpResult.E_LP.ToString("X2"));
                            lvi.SubItems.Add(tmpResult.E_TimeOut.ToString("X2"));
                            lvi.SubItems.Add(tmpResult.ControlWord.ToString("X2"));
                            lvMethodId2_Returns.Items.Add(lvi);
                        }
                        // Sizes each column to its header text.
                        lvMethodId2_Returns.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                    }
                    else if (lstRlt[0] is Struct_Cervantes_DispFormat)
                    {
                        // Display-format layout. Because the columns are sized to their headers,
                        // the extra spaces in the Text, ClassID, OBIS and AttrID headers are what
                        // give those columns their width.
                        lvMethodId2_Returns.Columns.Add("No.");
                        lvMethodId2_Returns.Columns.Add("MessageID(Hex)");
                        lvMethodId2_Returns.Columns.Add("SpecialMessage(Hex)");
                        lvMethodId2_Returns.Columns.Add("Divide(Hex)");
                        lvMethodId2_Returns.Columns.Add("SpecialInstruction(Hex)");
                        lvMethodId2_Returns.Columns.Add("       Text(String)          ");
                        lvMethodId2_Returns.Columns.Add("SpecialSymbol(Hex)");
                        lvMethodId2_Returns.Columns.Add("  ClassID  ");
                        lvMethodId2_Returns.Columns.Add("  OBIS  ");
                        lvMethodId2_Returns.Columns.Add("  AttrID  ");
                        foreach (object result in lstRlt)
                        {
                            Struct_Cervantes_DispFormat tmpResult = (Struct_Cervantes_DispFormat)result;
                            ListViewItem lvi = new ListViewItem();
                            lvi.Tag = tmpResult;
                            lvi.Text = (lvMethodId2_Returns.Items.Count + 1).ToString();
                            lvi.SubItems.Add(tmpResult.MessageID.ToString("X2"));
                            lvi.SubItems.Add(tmpResult.SpecialMessage.ToString("X2"));
                            lvi.SubItems.Add(tmpResult.Divide.ToString("X2"));
                            lvi.SubItems.Add(tmpResult.SpecialInstruction.ToString("X2"));
                            // The 16-byte text field is turned into an octet string and then
                            // decoded into readable text. The update tab instead shows the
                            // octet-string form.
                            lvi.SubItems.Add(Global.OctetStringToString(Global.ByteArrayToOctetString(tmpResult.arrText)));
                            lvi.SubItems.Add(tmpResult.SpecialSymbol.ToString("X2"));
                            lvi.SubItems.Add(tmpResult.Object_ClassID.ToString());
                            // The stored OBIS value is shown in dotted form, the reverse of the
                            // OBISCode2Hex conversion used when entries are built.
                            lvi.SubItems.Add(SmartSet.Common.Common.Hex2OBISCode(tmpResult.Object_ObisCode.ToString()));
                            lvi.SubItems.Add(tmpResult.Object_AttrID.ToString());
                            lvMethodId2_Returns.Items.Add(lvi);
                        }
                        lvMethodId2_Returns.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                    }
                    else if (lstRlt[0] is byte)
                    {
                        // Button-list layout: each entry is a bare byte shown as a two-digit hex
                        // MessageID.
                        lvMethodId2_Returns.Columns.Add("No.");
                        lvMethodId2_Returns.Columns.Add("MessageID(Hex)");
                        foreach (byte result in lstRlt)
                        {
                            ListViewItem lvi = new ListViewItem();
                            lvi.Tag = result;
                            lvi.Text = (lvMethodId2_Returns.Items.Count + 1).ToString();
                            lvi.SubItems.Add(result.ToString("X2"));
                            lvMethodId2_Returns.Items.Add(lvi);
                        }
                        lvMethodId2_Returns.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                    }
                    else
                        ShowStatusText("retrieve_entries " + SmartSet.Const.S_Succ + ".Returns Parse is not implementation.", SmartSet.en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Validates the insert inputs by checking the id and entry number, then only the fields of
        /// the group that matches the chosen id. Boxes in the disabled groups are ignored. As
        /// elsewhere, only emptiness is checked.
        /// </summary>
        private bool CheckMethod3Valid()
        {
            if (cbMethod3_array_object_id.SelectedIndex < 0)
            {
                ShowStatusText("array_object_id is null", SmartSet.en_state.en_warning);
                cbMethod3_array_object_id.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txMethod3_entry_number.Text))
            {
                ShowStatusText("entry_number is null", SmartSet.en_state.en_warning);
                txMethod3_entry_number.Focus();
                return false;
            }
            // The cases follow the combobox order: 0 is the display-format group, 1 the
            // navigation-item group, and 2 the button-list MessageID.
            switch (cbMethod3_array_object_id.SelectedIndex)//array_object_id
            {
                case 0:
                    if (string.IsNullOrEmpty(txMethod3_DispFormat_MessageID.Text))
                    {
                        ShowStatusText("MessageID is null", SmartSet.en_state.en_warning);
                        txMethod3_DispFormat_MessageID.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod3_SpecialMessage.Text))
                    {
                        ShowStatusText("SpecialMessage is null", SmartSet.en_state.en_warning);
                        txMethod3_SpecialMessage.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod3_Divide.Text))
                    {
                        ShowStatusText("Divide is null", SmartSet.en_state.en_warning);
                        txMethod3_Divide.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod3_SpecialInstruction.Text))
                    {
                        ShowStatusText("SpecialInstruction is null", SmartSet.en_state.en_warning);
                        txMethod3_SpecialInstruction.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod3_Text.Text))
                    {
                        ShowStatusText("Text is null", SmartSet.en_state.en_warning);
                        txMethod3_Text.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod3_SpecialSymbol.Text))
                    {
                        ShowStatusText("SpecialSymbol is null", SmartSet.en_state.en_warning);
                        txMethod3_SpecialSymbol.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod3_ClassID.Text))
                    {
                        ShowStatusText("ClassID is null", SmartSet.en_state.en_warning);
                        txMethod3_ClassID.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod3_ObisCode.Text))
                    {
                        ShowStatusText("ObisCode is null", SmartSet.en_state.en_warning);
                        txMethod3_ObisCode.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod3_AttrID.Text))
                    {
                        ShowStatusText("Attribute ID is null", SmartSet.en_state.en_warning);
                        txMethod3_AttrID.Focus();
                        return false;
                    }
                    break;
                case 1:
                    if (string.IsNullOrEmpty(txMethod3_DispNaviItem_MessageID.Text))
                    {
                        ShowStatusText("MessageID is null", SmartSet.en_state.en_warning);
                        txMethod3_DispNaviItem_MessageID.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod3_E_SP.Text))
                    {
                        ShowStatusText("E_SP is null", SmartSet.en_state.en_warning);
                        txMethod3_E_SP.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod3_E_LP.Text))
                    {
                        ShowStatusText("E_LP is null", SmartSet.en_state.en_warning);
                        txMethod3_E_LP.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod3_E_TimeOut.Text))
                    {
                        ShowStatusText("E_TimeOut is null", SmartSet.en_state.en_warning);
                        txMethod3_E_TimeOut.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod3_ControlWord.Text))
                    {
                        ShowStatusText("ControlWord is null", SmartSet.en_state.en_warning);
                        txMethod3_ControlWord.Focus();
                        return false;
                    }
                    break;
                case 2:
                    if (string.IsNullOrEmpty(txMethod3_ButtonList_MessageID.Text))
                    {
                        ShowStatusText("MessageID is null", SmartSet.en_state.en_warning);
                        txMethod3_ButtonList_MessageID.Focus();
                        return false;
                    }
                    break;
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Validates and then inserts. A failed validation returns inside try, so finally still
        /// calls Global.End.
        /// </summary>
        private void btninsert_entry_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (!CheckMethod3Valid())
                    return;
                insert_entry();
                
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, SmartSet.en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Builds one entry record: the array_object_id, plus an attribute part holding
        /// entry_number and the entry value. The type of that value depends on the id: a
        /// display-format struct for 0, a navigation-item struct for 1, a single byte for 2.
        /// </summary>
        private void insert_entry()
        {
            if (arrayManagerClass != null && dlmsOper != null)
            {
                Struct_C123_EntryData item = new Struct_C123_EntryData();
                item.array_object_id = Convert.ToByte(cbMethod3_array_object_id.SelectedIndex);
                Struct_C123_EntryAttributeSpecific entryAttr = new Struct_C123_EntryAttributeSpecific();
                // The entry number is parsed as decimal, so "12" means entry 12.
                entryAttr.entry_number = Convert.ToUInt16(txMethod3_entry_number.Text);
                switch (cbMethod3_array_object_id.SelectedIndex)//array_object_id
                {
                    case 0:
                        Struct_Cervantes_DispFormat dispFormat = new Struct_Cervantes_DispFormat();
                        // The (Hex) fields are parsed in base 16: "1F" becomes 31. A value such as
                        // "100", which is 256, does not fit a byte and throws. The click handler's
                        // catch reports the exception.
                        dispFormat.MessageID = Convert.ToByte(txMethod3_DispFormat_MessageID.Text, 16);
                        dispFormat.SpecialMessage = Convert.ToByte(txMethod3_SpecialMessage.Text, 16);
                        dispFormat.Divide = Convert.ToByte(txMethod3_Divide.Text, 16);
                        dispFormat.SpecialInstruction = Convert.ToByte(txMethod3_SpecialInstruction.Text, 16);
                        // The text field is always exactly 16 bytes. Longer input is cut to its
                        // first 16 bytes. Shorter input leaves the remaining bytes at zero,
                        // because a new array starts zeroed. This differs from update_entry, which
                        // pads with spaces.
                        dispFormat.arrText = new byte[16];
                        byte[] arrbyte = Global.OctetStringToByteArray(txMethod3_Text.Text);
                        Array.Copy(arrbyte, 0, dispFormat.arrText, 0, arrbyte.Length > 16 ? 16 : arrbyte.Length);
                        // SpecialSymbol is a 16-bit value parsed from hex, so the range is 0 to
                        // FFFF.
                        dispFormat.SpecialSymbol = Convert.ToUInt16(txMethod3_SpecialSymbol.Text, 16);
                        // Unlike the fields above, ClassID and AttrID are parsed as decimal. The
                        // OBIS code is converted from dotted text by OBISCode2Hex.
                        dispFormat.Object_ClassID = Convert.ToUInt16(txMethod3_ClassID.Text);
                        dispFormat.Object_ObisCode = SmartSet.Common.Common.OBISCode2Hex(txMethod3_ObisCode.Text);
                        dispFormat.Object_AttrID = Convert.ToByte(txMethod3_AttrID.Text);
                        entryAttr.entry = dispFormat;
                        break;
                    case 1:
                        Struct_Cervantes_DispNaviItem dispNaviItem = new Struct_Cervantes_DispNaviItem();
                        dispNaviItem.MessageID = Convert.ToByte(txMethod3_DispNaviItem_MessageID.Text, 16);
                        dispNaviItem.E_SP = Convert.ToByte(txMethod3_E_SP.Text, 16);
                        dispNaviItem.E_LP = Convert.ToByte(txMethod3_E_LP.Text, 16);
                        dispNaviItem.E_TimeOut = Convert.ToByte(txMethod3_E_TimeOut.Text, 16);
                        dispNaviItem.ControlWord = Convert.ToByte(txMethod3_ControlWord.Text, 16);
                        entryAttr.entry = dispNaviItem;
                        break;
                    case 2:
                        // The button-list entry is the MessageID byte itself, with no wrapping
                        // struct.
                        byte MessageID = Convert.ToByte(txMethod3_ButtonList_MessageID.Text, 16);
                        entryAttr.entry = MessageID;
                        break;
                    default:
                        break;
                }
                // Attaches the entry part after the switch, so the chosen variant travels inside
                // the record sent to insert_entry.
                item.entry = entryAttr;

                if (arrayManagerClass.insert_entry(dlmsOper, item))
                {
                    ShowStatusText("insert_entry " + SmartSet.Const.S_Succ);
                }
                else
                {
                    ShowStatusText("insert_entry " + SmartSet.Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Shared decimal-digit filter despite its name. InitializeComponent attaches it to
        /// class_id, attribute_index, both method 2 bounds and both entry_number boxes.
        /// </summary>
        private void txMethod3_array_object_id_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// Shared hex-digit filter. It is attached to every "(Hex)" box of the insert and update
        /// display-format and navigation-item groups, including the Text boxes. The button-list
        /// MessageID boxes have no filter.
        /// </summary>
        private void txMethod3_DispNaviItem_MessageID_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckHexNumber(sender, e);
        }
        /// <summary>
        /// Validates the update inputs with the same rules as CheckMethod3Valid: the id, the entry
        /// number, then only the fields of the selected group.
        /// </summary>
        private bool CheckMethod4Valid()
        {
            if (cbMethod4_array_object_id.SelectedIndex < 0)
            {
                ShowStatusText("array_object_id is null", SmartSet.en_state.en_warning);
                cbMethod4_array_object_id.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txMethod4_entry_number.Text))
            {
                ShowStatusText("entry_number is null", SmartSet.en_state.en_warning);
                txMethod4_entry_number.Focus();
                return false;
            }
            switch (cbMethod4_array_object_id.SelectedIndex)//array_object_id
            {
                case 0:
                    if (string.IsNullOrEmpty(txMethod4_DispFormat_MessageID.Text))
                    {
                        ShowStatusText("MessageID is null", SmartSet.en_state.en_warning);
                        txMethod4_DispFormat_MessageID.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod4_SpecialMessage.Text))
                    {
                        ShowStatusText("SpecialMessage is null", SmartSet.en_state.en_warning);
                        txMethod4_SpecialMessage.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod4_Divide.Text))
                    {
                        ShowStatusText("Divide is null", SmartSet.en_state.en_warning);
                        txMethod4_Divide.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod4_SpecialInstruction.Text))
                    {
                        ShowStatusText("SpecialInstruction is null", SmartSet.en_state.en_warning);
                        txMethod4_SpecialInstruction.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod4_Text.Text))
                    {
                        ShowStatusText("Text is null", SmartSet.en_state.en_warning);
                        txMethod4_Text.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod4_SpecialSymbol.Text))
                    {
                        ShowStatusText("SpecialSymbol is null", SmartSet.en_state.en_warning);
                        txMethod4_SpecialSymbol.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod4_ClassID.Text))
                    {
                        ShowStatusText("ClassID is null", SmartSet.en_state.en_warning);
                        txMethod4_ClassID.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod4_ObisCode.Text))
                    {
                        ShowStatusText("ObisCode is null", SmartSet.en_state.en_warning);
                        txMethod4_ObisCode.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod4_AttrID.Text))
                    {
                        ShowStatusText("Attribute ID is null", SmartSet.en_state.en_warning);
                        txMethod4_AttrID.Focus();
                        return false;
                    }
                    break;
                case 1:
                    if (string.IsNullOrEmpty(txMethod4_DispNaviItem_MessageID.Text))
                    {
                        ShowStatusText("MessageID is null", SmartSet.en_state.en_warning);
                        txMethod4_DispNaviItem_MessageID.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod4_E_SP.Text))
                    {
                        ShowStatusText("E_SP is null", SmartSet.en_state.en_warning);
                        txMethod4_E_SP.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod4_E_LP.Text))
                    {
                        ShowStatusText("E_LP is null", SmartSet.en_state.en_warning);
                        txMethod4_E_LP.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod4_E_TimeOut.Text))
                    {
                        ShowStatusText("E_TimeOut is null", SmartSet.en_state.en_warning);
                        txMethod4_E_TimeOut.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txMethod4_ControlWord.Text))
                    {
                        ShowStatusText("ControlWord is null", SmartSet.en_state.en_warning);
                        txMethod4_ControlWord.Focus();
                        return false;
                    }
                    break;
                case 2:
                    if (string.IsNullOrEmpty(txMethod4_ButtonList_MessageID.Text))
                    {
                        ShowStatusText("MessageID is null", SmartSet.en_state.en_warning);
                        txMethod4_ButtonList_MessageID.Focus();
                        return false;
                    }
                    break;
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Validates and then sends update_entry. Global.End runs in finally on every path.
        /// </summary>
        private void btnupdate_entry_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (!CheckMethod4Valid())
                    return;
                update_entry();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, SmartSet.en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Builds the same record as insert_entry from the update tab's boxes. The one difference
        /// is how a short Text value is padded.
        /// </summary>
        private void update_entry()
        {
            if (arrayManagerClass != null && dlmsOper != null)
            {
                Struct_C123_EntryData item = new Struct_C123_EntryData();
                item.array_object_id = Convert.ToByte(cbMethod4_array_object_id.SelectedIndex);
                Struct_C123_EntryAttributeSpecific entryAttr = new Struct_C123_EntryAttributeSpecific();
                entryAttr.entry_number = Convert.ToUInt16(txMethod4_entry_number.Text);
                switch (cbMethod4_array_object_id.SelectedIndex)//array_object_id
                {
                    case 0:
                        Struct_Cervantes_DispFormat dispFormat = new Struct_Cervantes_DispFormat();
                        dispFormat.MessageID = Convert.ToByte(txMethod4_DispFormat_MessageID.Text, 16);
                        dispFormat.SpecialMessage = Convert.ToByte(txMethod4_SpecialMessage.Text, 16);
                        dispFormat.Divide = Convert.ToByte(txMethod4_Divide.Text, 16);
                        dispFormat.SpecialInstruction = Convert.ToByte(txMethod4_SpecialInstruction.Text, 16);
                        dispFormat.arrText = new byte[16];
                        byte[] arrbyte = Global.OctetStringToByteArray(txMethod4_Text.Text);
                        Array.Copy(arrbyte, 0, dispFormat.arrText, 0, arrbyte.Length > 16 ? 16 : arrbyte.Length);
                        // Pads short text with the space byte instead of zero. If the converted
                        // text is 3 bytes long, positions 3 through 15 become 0x20. Input of 16
                        // bytes or more needs no padding.
                        if (arrbyte.Length < 16)
                        {
                            for (int i = arrbyte.Length; i < 16; i++)
                            {
                                dispFormat.arrText[i] = (byte)' ';
                            }
                        }
                        // Parsed as in insert_entry: hex for SpecialSymbol, decimal for ClassID
                        // and AttrID, and dotted OBIS text through OBISCode2Hex.
                        dispFormat.SpecialSymbol = Convert.ToUInt16(txMethod4_SpecialSymbol.Text, 16);
                        dispFormat.Object_ClassID = Convert.ToUInt16(txMethod4_ClassID.Text);
                        dispFormat.Object_ObisCode = SmartSet.Common.Common.OBISCode2Hex(txMethod4_ObisCode.Text);
                        dispFormat.Object_AttrID = Convert.ToByte(txMethod4_AttrID.Text);
                        entryAttr.entry = dispFormat;
                        break;
                    case 1:
                        Struct_Cervantes_DispNaviItem dispNaviItem = new Struct_Cervantes_DispNaviItem();
                        dispNaviItem.MessageID = Convert.ToByte(txMethod4_DispNaviItem_MessageID.Text, 16);
                        dispNaviItem.E_SP = Convert.ToByte(txMethod4_E_SP.Text, 16);
                        dispNaviItem.E_LP = Convert.ToByte(txMethod4_E_LP.Text, 16);
                        dispNaviItem.E_TimeOut = Convert.ToByte(txMethod4_E_TimeOut.Text, 16);
                        dispNaviItem.ControlWord = Convert.ToByte(txMethod4_ControlWord.Text, 16);
                        entryAttr.entry = dispNaviItem;
                        break;
                    case 2:
                        byte MessageID = Convert.ToByte(txMethod4_ButtonList_MessageID.Text, 16);
                        entryAttr.entry = MessageID;
                        break;
                    default:
                        break;
                }
                item.entry = entryAttr;

                if (arrayManagerClass.update_entry(dlmsOper, item))
                {
                    ShowStatusText("update_entry " + SmartSet.Const.S_Succ);
                }
                else
                {
                    ShowStatusText("update_entry " + SmartSet.Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Checks the id and both bounds for emptiness only. These two boxes have no key filter, so
        /// non-numeric text reaches Convert.ToUInt16 in remove_entries and is reported by the
        /// catch.
        /// </summary>
        private void btnremove_entries_Click(object sender, EventArgs e)
        {

            Global.Start((Button)sender, this);
            try
            {
                if (cbMethod5_array_object_id.SelectedIndex < 0)
                {
                    ShowStatusText("array_object_id is null", SmartSet.en_state.en_warning);
                    cbMethod5_array_object_id.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txMethod5_from_entry.Text))
                {
                    ShowStatusText("from_entry is null", SmartSet.en_state.en_warning);
                    txMethod5_from_entry.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txMethod5_to_entry.Text))
                {
                    ShowStatusText("to_entry is null", SmartSet.en_state.en_warning);
                    txMethod5_to_entry.Focus();
                    return;
                }
                remove_entries();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, SmartSet.en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Packs the id and the from/to range into the method 5 parameter object and sends it. The
        /// outcome is reported through the status text only.
        /// </summary>
        private void remove_entries()
        {
            if (arrayManagerClass != null && dlmsOper != null)
            {
                ArrayManagerMethodEntriesInfo pars = new ArrayManagerMethodEntriesInfo();
                pars.array_object_id = Convert.ToByte(cbMethod5_array_object_id.SelectedIndex);
                pars.list_of_entries = new Struct_list_of_entries()
                {
                    from_entry = Convert.ToUInt16(txMethod5_from_entry.Text),
                    to_entry = Convert.ToUInt16(txMethod5_to_entry.Text)
                };

                List<object> result = new List<object>();
                if (arrayManagerClass.remove_entries(dlmsOper, pars))
                {
                    ShowStatusText("remove_entries " + SmartSet.Const.S_Succ);
                }
                else
                {
                    ShowStatusText("remove_entries " + SmartSet.Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The base form's shared Read and Set buttons are shown only while the array_object_list
        /// tab is selected, because they forward to that tab's buttons.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPage1)
            {
                btn_read.Visible = true;
                btn_Set.Visible = true;
            }
            else
            {
                btn_read.Visible = false;
                btn_Set.Visible = false;
            }
        }
        /// <summary>
        /// Rights are skipped in the designer, where arrayManagerClass is not supplied.
        /// </summary>
        private void ArrayManagerForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                DoComponentRights();
            }
        }

        /// <summary>
        /// Applies each RightInfo in list order, so a later entry for the same Id overrides an
        /// earlier one. Attribute Id 2 controls the array_object_list tab and its buttons. Method
        /// Ids 1 to 5 each show or hide one method tab: ST_No removes the tab and any other right
        /// keeps or adds it. A page re-added with Add goes to the end of the tab strip.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            if (arrayManagerClass.lstRight != null && arrayManagerClass.lstRight.Count > 0)
            {

                foreach (RightInfo ri in arrayManagerClass.lstRight)
                {
                    if (ri.Type == en_AttrMethod.en_Attribute)
                    {
                        switch (ri.Id)//array_object_list
                        {
                            // ST_All shows both Read and Set. ST_Read also hides the detail panel,
                            // so the list cannot be edited. ST_Set hides Read, and ST_No removes
                            // the whole tab. The detail panel is only ever hidden here, never
                            // shown again.
                            case 2:
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        if (!tabControl1.TabPages.Contains(tabPage1))
                                            tabControl1.TabPages.Add(tabPage1);
                                        btnRead_array_object_list.Visible = true;
                                        btnSet_array_object_list.Visible = true;
                                        btn_read.Visible = true;
                                        btn_Set.Visible = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        if (!tabControl1.TabPages.Contains(tabPage1))
                                            tabControl1.TabPages.Add(tabPage1);
                                        btnRead_array_object_list.Visible = true;
                                        btnSet_array_object_list.Visible = false;
                                        btn_read.Visible = true;
                                        btn_Set.Visible = false;
                                        pnlarray_object_list_Detail.Visible = false;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        if (!tabControl1.TabPages.Contains(tabPage1))
                                            tabControl1.TabPages.Add(tabPage1);
                                        btnRead_array_object_list.Visible = false;
                                        btnSet_array_object_list.Visible = true;
                                        btn_read.Visible = false;
                                        btn_Set.Visible = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        if (tabControl1.TabPages.Contains(tabPage1))
                                            tabControl1.TabPages.Remove(tabPage1);
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else if (ri.Type == en_AttrMethod.en_Method)
                    {
                        // For the method tabs, only ST_No matters: every other right value leaves
                        // the tab present, adding it back if it was removed.
                        switch (ri.Id)
                        {
                            case 1://retrieve_number_of_entries
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_No:
                                        if (tabControl1.TabPages.Contains(pagretrieve_number_of_entries))
                                            tabControl1.TabPages.Remove(pagretrieve_number_of_entries);
                                        break;
                                    default:
                                        if (!tabControl1.TabPages.Contains(pagretrieve_number_of_entries))
                                            tabControl1.TabPages.Add(pagretrieve_number_of_entries);
                                        break;
                                }
                                break;
                            case 2://retrieve_entries
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_No:
                                        if (tabControl1.TabPages.Contains(pagretrieve_entries))
                                            tabControl1.TabPages.Remove(pagretrieve_entries);
                                        break;
                                    default:
                                        if (!tabControl1.TabPages.Contains(pagretrieve_entries))
                                            tabControl1.TabPages.Add(pagretrieve_entries);
                                        break;
                                }
                                break;
                            case 3://insert_entry
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_No:
                                        if (tabControl1.TabPages.Contains(paginsert_entry))
                                            tabControl1.TabPages.Remove(paginsert_entry);
                                        break;
                                    default:
                                        if (!tabControl1.TabPages.Contains(paginsert_entry))
                                            tabControl1.TabPages.Add(paginsert_entry);
                                        break;
                                }
                                break;
                            case 4://update_entry
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_No:
                                        if (tabControl1.TabPages.Contains(pagupdate_entry))
                                            tabControl1.TabPages.Remove(pagupdate_entry);
                                        break;
                                    default:
                                        if (!tabControl1.TabPages.Contains(pagupdate_entry))
                                            tabControl1.TabPages.Add(pagupdate_entry);
                                        break;
                                }
                                break;
                            case 5://remove_entries
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_No:
                                        if (tabControl1.TabPages.Contains(pagremove_entries))
                                            tabControl1.TabPages.Remove(pagremove_entries);
                                        break;
                                    default:
                                        if (!tabControl1.TabPages.Contains(pagremove_entries))
                                            tabControl1.TabPages.Add(pagremove_entries);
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
        /// Filters logical-name input with Global.CheckIPNumber. The update tab's OBIS box uses the
        /// same filter, since both take dotted text that OBISCode2Hex converts.
        /// </summary>
        private void txlogical_name_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckIPNumber(sender, e);
        }

        /// <summary>
        /// Decimal-digit filter for the update tab's ClassID and Attribute ID boxes, which are
        /// parsed as decimal. The insert tab's matching boxes have no filter.
        /// </summary>
        private void txMethod4_ClassID_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// Exports the rows of the retrieve_entries result view, as displayed, to a text export.
        /// </summary>
        private void btnMethodId2_Export_Click(object sender, EventArgs e)
        {
            if (Global.ExportToCSVorTXT(lvMethodId2_Returns, "retrieve_entries_Result", "txt"))
            {
                ShowStatusText("Export retrieve_entries Result OK", SmartSet.en_state.en_normal);
            }
            else
            {
                ShowStatusText("Export retrieve_entries Result Failed", SmartSet.en_state.en_error);
            }
        }

        /// <summary>
        /// Fills the Object fields with each field's maximum value: 255 for the byte attribute ID,
        /// 65535 for the 16-bit class ID, and 255 in each of the six OBIS groups. They are written
        /// as decimal text because update_entry parses those boxes as decimal.
        /// </summary>
        private void btnMethod4_Object_FillFF_Click(object sender, EventArgs e)
        {
            txMethod4_AttrID.Text = "255";
            txMethod4_ClassID.Text = "65535";
            txMethod4_ObisCode.Text = "255.255.255.255.255.255";
        }

        /// <summary>
        /// Enables only the input group that matches the chosen id and disables the other two. All
        /// three groups start disabled, so nothing can be typed into them until an id is chosen.
        /// </summary>
        private void cbMethod3_array_object_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbMethod3_array_object_id.SelectedIndex)
            {
                case 0:
                    gbMethod3_0_DispFormat_Table27.Enabled = true;
                    gbMethod3_1_DispNaviItem_Table74.Enabled = false;
                    gbMethod3_2_ButtonList.Enabled = false;
                    break;
                case 1:
                    gbMethod3_0_DispFormat_Table27.Enabled = false;
                    gbMethod3_1_DispNaviItem_Table74.Enabled = true;
                    gbMethod3_2_ButtonList.Enabled = false;
                    break;
                case 2:
                    gbMethod3_0_DispFormat_Table27.Enabled = false;
                    gbMethod3_1_DispNaviItem_Table74.Enabled = false;
                    gbMethod3_2_ButtonList.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same group switching for the update tab. It also decides which group
        /// retrieve_entry_ShowResult_InMethod4 fills in a usable state.
        /// </summary>
        private void cbMethod4_array_object_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbMethod4_array_object_id.SelectedIndex)
            {
                case 0:
                    gbMethod4_0_DispFormat_Table27.Enabled = true;
                    gbMethod4_1_DispNaviItem_Table74.Enabled = false;
                    gbMethod4_2_ButtonList.Enabled = false;
                    break;
                case 1:
                    gbMethod4_0_DispFormat_Table27.Enabled = false;
                    gbMethod4_1_DispNaviItem_Table74.Enabled = true;
                    gbMethod4_2_ButtonList.Enabled = false;
                    break;
                case 2:
                    gbMethod4_0_DispFormat_Table27.Enabled = false;
                    gbMethod4_1_DispNaviItem_Table74.Enabled = false;
                    gbMethod4_2_ButtonList.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Requires an id and an entry number before reading the entry. An early return still ends
        /// in Global.End through finally.
        /// </summary>
        private void btnMethod4_RetrieveEntry_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (cbMethod4_array_object_id.SelectedIndex < 0)
                {
                    ShowStatusText("array_object_id is null", en_state.en_warning);
                    cbMethod4_array_object_id.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txMethod4_entry_number.Text))
                {
                    ShowStatusText("entry_number is null", en_state.en_warning);
                    txMethod4_entry_number.Focus();
                    return;
                }
                retrieve_entry_InMethod4();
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
        /// Uses the entry number as both bounds, so exactly one entry is requested. For example,
        /// entry 5 is sent as from 5 to 5.
        /// </summary>
        private void retrieve_entry_InMethod4()
        {
            if (arrayManagerClass != null && dlmsOper != null)
            {
                byte array_object_id = Convert.ToByte(cbMethod4_array_object_id.SelectedIndex);
                UInt16 from_entry = Convert.ToUInt16(txMethod4_entry_number.Text);
                UInt16 to_entry = Convert.ToUInt16(txMethod4_entry_number.Text);

                List<object> result = new List<object>();
                if (arrayManagerClass.retrieve_entries(dlmsOper, array_object_id, from_entry, to_entry, ref result))
                {
                   
                    retrieve_entry_ShowResult_InMethod4(result);
                    ShowStatusText("retrieve_entry " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("retrieve_entry " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Copies the first returned entry into the update inputs whose type matches it. It does
        /// not change the combobox or which group is enabled. Any further elements are ignored.
        /// </summary>
        private void retrieve_entry_ShowResult_InMethod4(List<object> lstRlt)
        {
            if (lstRlt != null && lstRlt.Count > 0)
            {
                if (lstRlt[0] is Struct_Cervantes_DispNaviItem)
                {
                    Struct_Cervantes_DispNaviItem result = (Struct_Cervantes_DispNaviItem)lstRlt[0];
                    // Byte fields are written as two-digit hex, the same form update_entry parses
                    // back with base 16.
                    txMethod4_DispNaviItem_MessageID.Text = result.MessageID.ToString("X2");
                    txMethod4_E_SP.Text = result.E_SP.ToString("X2");
                    txMethod4_E_LP.Text = result.E_LP.ToString("X2");
                    txMethod4_E_TimeOut.Text = result.E_TimeOut.ToString("X2");
                    txMethod4_ControlWord.Text = result.ControlWord.ToString("X2");
                }
                else if (lstRlt[0] is Struct_Cervantes_DispFormat)
                {
                    Struct_Cervantes_DispFormat result = (Struct_Cervantes_DispFormat)lstRlt[0];
                    txMethod4_DispFormat_MessageID.Text = result.MessageID.ToString("X2");
                    txMethod4_SpecialMessage.Text = result.SpecialMessage.ToString("X2");
                    txMethod4_Divide.Text = result.Divide.ToString("X2");
                    txMethod4_SpecialInstruction.Text = result.SpecialInstruction.ToString("X2");
                    // Text is shown as an octet string rather than decoded text, so it can be
                    // passed unchanged through OctetStringToByteArray when the entry is updated.
                    txMethod4_Text.Text = Global.ByteArrayToOctetString(result.arrText);
                    txMethod4_SpecialSymbol.Text = result.SpecialSymbol.ToString("X2");
                    txMethod4_ClassID.Text = result.Object_ClassID.ToString();
                    // OBIS is converted to the dotted form that update_entry's OBISCode2Hex
                    // expects. ClassID and AttrID are written as decimal for the same round trip.
                    txMethod4_ObisCode.Text = SmartSet.Common.Common.Hex2OBISCode(result.Object_ObisCode.ToString());
                    txMethod4_AttrID.Text = result.Object_AttrID.ToString();

                }
                else if (lstRlt[0] is byte)
                {
                    // A button-list entry is a boxed byte, unboxed here and written as two-digit
                    // hex.
                    byte result = (byte)lstRlt[0];
                    txMethod4_ButtonList_MessageID.Text = result.ToString("X2");
                }
                else
                    ShowStatusText("retrieve_entry " + Const.S_Succ + ".Returns Parse is not implementation.", en_state.en_error);
            }
        }
    }
}
