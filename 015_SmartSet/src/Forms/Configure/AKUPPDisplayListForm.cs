/*
 * Lets a user build two ordered lists of meter display items, a scrolling list and a button list,
 * and read them from or write them to a meter through a DLMSOperator. On load, five categories of
 * candidate items, each with an ID and a description, are read from an XML file into lists. The
 * radio buttons pick which categories fill the checkable candidate view. Checked candidates are
 * copied into whichever target list is selected, subject to a size cap and no duplicate IDs.
 * Reading parses the meter's hex string into rows and looks up their descriptions by binary search
 * over the five lists; writing encodes the target rows back into the same hex layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Read;
using PakistanDisplayItem = SmartSet.Forms.Configure.AKUPPDisplayItem;
using DisplayListSorter = SmartSet.Forms.Configure.AKUPPDisplayListSorter;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Tab page form whose tabPage1 holds the candidate view above and the two target lists below.
    /// The five category lists are shared by the candidate view, by the ID lookup used when
    /// reading, and by Add.
    /// </summary>
    public class AKUPPDisplayListForm : TabPageForm
    {
        /// <summary>
        /// Xml读取类
        /// </summary>
        private XmlDocument xmlDoc;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 显示项分割条
        /// </summary>
        private Splitter splitter2;
        private Panel panel3;
        private GroupBox groupBox19;
        /// <summary>
        /// 显示列表
        /// </summary>
        private ListView lvDisplayListItems;
        /// <summary>
        /// 序号
        /// </summary>
        private ColumnHeader columnHeader5;
        /// <summary>
        /// 侦测方法
        /// </summary>
        private ColumnHeader columnHeader1;
        /// <summary>
        /// 描述
        /// </summary>
        private ColumnHeader columnHeader2;
        private Panel panel2;
        /// <summary>
        /// 最大需量参数显示
        /// </summary>
        private RadioButton rb_MaxDemandParam;
        /// <summary>
        /// 所有参数显示
        /// </summary>
        private RadioButton rb_AllParam;
        /// <summary>
        /// 电能参数显示
        /// </summary>
        private RadioButton rb_GeneralParam;
        /// <summary>
        /// 编程/事件参数显示
        /// </summary>
        private RadioButton rb_ProgOrEventParam;
        /// <summary>
        /// 累积电能参数显示
        /// </summary>
        private RadioButton rb_CumEnergyParam;
        /// <summary>
        /// 当前数据参数显示
        /// </summary>
        private RadioButton rb_InstantParam;
        /// <summary>
        /// Link used by every read and write; when it is null the read and set methods return
        /// without doing anything.
        /// </summary>
        protected DLMSOperator dlmsOper;
        /// <summary>
        /// Holds lv_BtnDisplay and shares the Fill-docked space in panel3 with gb_ScrollDisplay, so
        /// only the one brought to front is visible.
        /// </summary>
        private GroupBox gb_BtnDisplay;
        private GroupBox gb_ScrollDisplay;
        /// <summary>
        /// Target list for button display; each row's Tag is a display item whose ID is encoded
        /// when writing.
        /// </summary>
        private ListView lv_BtnDisplay;
        /// <summary>
        /// 序号
        /// </summary>
        private ColumnHeader columnHeader7;
        /// <summary>
        /// 侦测方法
        /// </summary>
        private ColumnHeader columnHeader3;
        /// <summary>
        /// 描述
        /// </summary>
        private ColumnHeader columnHeader4;
        /// <summary>
        /// Target list for scrolling display, handled the same way as lv_BtnDisplay but with its
        /// own size cap.
        /// </summary>
        private ListView lv_ScrollDisplay;
        /// <summary>
        /// 序号
        /// </summary>
        private ColumnHeader columnHeader6;
        /// <summary>
        /// 侦测方法
        /// </summary>
        private ColumnHeader columnHeader15;
        /// <summary>
        /// 描述
        /// </summary>
        private ColumnHeader columnHeader16;
        private Panel panel4;
        /// <summary>
        /// Checks or unchecks every row currently in the candidate view.
        /// </summary>
        private CheckBox cb_Sel;
        /// <summary>
        /// Copies checked candidate rows into the target list chosen by rb_ScrollDisplay or
        /// rb_BtnDisplay.
        /// </summary>
        private Button btn_Add;

        /// <summary>
        /// Removes the selected rows from the target list chosen by the display radio buttons.
        /// </summary>
        private Button btn_Del;
        /// <summary>
        /// 滚动液晶显示
        /// </summary>
        private RadioButton rb_ScrollDisplay;
        /// <summary>
        /// 按键液晶显示
        /// </summary>
        private RadioButton rb_BtnDisplay;
        /// <summary>
        /// 滚动液晶显示项
        /// </summary>
        private DataItem scrollDisplayClass = new DataItem("Scrolling display items", "1.0.94.98.31.255", 1, 2, RegisterType.Undefined, "--");
        /// <summary>
        /// 按键液晶显示项
        /// </summary>
        private DataItem btnDisplayClass = new DataItem("Button display items", "1.0.94.98.32.255", 1, 2, RegisterType.Undefined, "--");
        /// <summary>
        /// 电能参数列表
        /// </summary>
        private List<PakistanDisplayItem> generalParam = new List<PakistanDisplayItem>();
        /// <summary>
        /// 累积电能参数列表
        /// </summary>
        private List<PakistanDisplayItem> cumEnergyParam = new List<PakistanDisplayItem>();
        /// <summary>
        /// 最大需量参数列表
        /// </summary>
        private List<PakistanDisplayItem> maxDemandParam = new List<PakistanDisplayItem>();
        /// <summary>
        /// 当前数据参数列表
        /// </summary>
        private List<PakistanDisplayItem> instantParam = new List<PakistanDisplayItem>();
        /// <summary>
        /// 编程/事件参数列表
        /// </summary>
        private List<PakistanDisplayItem> progOrEventParam = new List<PakistanDisplayItem>();
        /// <summary>
        /// 显示项队列排序
        /// </summary>
        private DisplayListSorter displayListSorter = new DisplayListSorter();

        /// <summary>
        /// Leaves dlmsOper null and installs no custom sorter, so read and set do nothing and
        /// column clicks sort with the ListView's default sorter.
        /// </summary>
        public AKUPPDisplayListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dlmsoper">DLMS模块</param>
        public AKUPPDisplayListForm(DLMSOperator dlmsoper)
        {
            InitializeComponent();
            // The sorter must be attached here because lvDisplayListItems_ColumnClick only changes
            // its column and order and then calls Sort.
            this.lvDisplayListItems.ListViewItemSorter = this.displayListSorter;
            this.dlmsOper = dlmsoper;
        }

        /// <summary>
        /// Runs once when the form loads; the XML must be loaded before the view is filled because
        /// the view draws only from the five lists.
        /// </summary>
        private void PakistanDisplayListForm_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where the XML file under the application folder would not
            // be available.
            if (!this.DesignMode)
            {
                this.LoadDisplayList();
                this.FillDisplayListView();
            }
        }
        /// <summary>
        /// 读取界面所需要的数据
        /// </summary>
        private void LoadDisplayList()
        {
            // A missing file or missing section makes the load throw; each section is found by a
            // fixed path under the PakistanDisplayList root.
            xmlDoc = new XmlDocument();

            xmlDoc.Load(AppDomain.CurrentDomain.BaseDirectory + "Configure\\XMLDisplayLists_P.xml");
            XmlNode root = xmlDoc.SelectSingleNode("PakistanDisplayList/GeneralParameter");
            // Each list is cleared before loading so a repeated load doesn't append duplicates.
            this.generalParam.Clear();
            this.LoadNodeList(root, this.generalParam);

            root = xmlDoc.SelectSingleNode("PakistanDisplayList/CumulativeEnergyParameter");
            this.cumEnergyParam.Clear();
            this.LoadNodeList(root, this.cumEnergyParam);

            root = xmlDoc.SelectSingleNode("PakistanDisplayList/MaximumDemandParameter");
            this.maxDemandParam.Clear();
            this.LoadNodeList(root, this.maxDemandParam);

            root = xmlDoc.SelectSingleNode("PakistanDisplayList/InstantaneousParameter");
            this.instantParam.Clear();
            this.LoadNodeList(root, this.instantParam);

            root = xmlDoc.SelectSingleNode("PakistanDisplayList/ProgrammableOrEventParameter");
            this.progOrEventParam.Clear();
            this.LoadNodeList(root, this.progOrEventParam);
        }
        //加载Xml中的节点信息
        private void LoadNodeList(XmlNode root, List<PakistanDisplayItem> list)
        {
            // Each non-comment child becomes one item, and its ID and Description children set the
            // matching fields. A child lacking either one leaves that field null, and other child
            // elements are ignored.
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Comment)
                {
                    PakistanDisplayItem item = new PakistanDisplayItem();
                    foreach (XmlNode zoomNode in node.ChildNodes)
                    {
                        if (zoomNode.Name == "ID")
                        {
                            item.ID = zoomNode.InnerText;
                        }
                        else if (zoomNode.Name == "Description")
                        {
                            item.Description = zoomNode.InnerText;
                        }
                    }
                    list.Add(item);
                }
            }
        }

        /// <summary>
        /// 填写显示项列表
        /// </summary>
        private void FillDisplayListView()
        {
            // BeginUpdate/EndUpdate suppress repainting while rows are rebuilt; the finally makes
            // sure painting resumes even if filling throws.
            this.lvDisplayListItems.BeginUpdate();
            try
            {
                this.lvDisplayListItems.Items.Clear();
                // With "All" the five categories are listed one after another; otherwise only the
                // checked category is shown. With no radio checked the view stays empty.
                if (this.rb_AllParam.Checked)
                {
                    this.FillDispalyListView(this.generalParam);
                    this.FillDispalyListView(this.cumEnergyParam);
                    this.FillDispalyListView(this.maxDemandParam);
                    this.FillDispalyListView(this.instantParam);
                    this.FillDispalyListView(this.progOrEventParam);
                }
                else if (this.rb_GeneralParam.Checked)
                {
                    this.FillDispalyListView(this.generalParam);
                }
                else if (this.rb_CumEnergyParam.Checked)
                {
                    this.FillDispalyListView(this.cumEnergyParam);
                }
                else if (this.rb_MaxDemandParam.Checked)
                {
                    this.FillDispalyListView(this.maxDemandParam);
                }
                else if (this.rb_InstantParam.Checked)
                {
                    this.FillDispalyListView(this.instantParam);
                }
                else if (this.rb_ProgOrEventParam.Checked)
                {
                    this.FillDispalyListView(this.progOrEventParam);
                }
            }
            finally
            {
                this.lvDisplayListItems.EndUpdate();
            }
        }
        /// <summary>
        /// 向显示项列表填写数据
        /// </summary>
        /// <param name="list">数据列表</param>
        private void FillDispalyListView(List<PakistanDisplayItem> list)
        {
            // Each item is stored in the row's Tag, which Add, lookup and encoding later read
            // back.
            if (list != null)
            {
                foreach (PakistanDisplayItem item in list)
                {
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.Tag = item;
                    // The row is added before it is filled so that its Index is valid when
                    // FillListViewItem numbers it.
                    this.lvDisplayListItems.Items.Add(lvItem);
                    this.FillListViewItem(lvItem);
                }
            }
        }
        /// <summary>
        /// 填写ListView每一行内容
        /// </summary>
        /// <param name="item">ListView中的行对象</param>
        private void FillListViewItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                PakistanDisplayItem displayItem = (PakistanDisplayItem)item.Tag;
                // Row number is its one-based position at fill time, for example Index 4 gives
                // "5". It is set once and is not renumbered when rows are later moved or sorted.
                item.Text = (item.Index + 1).ToString();
                // The ID goes in the second column, which InitializeComponent sets to width 0, so
                // it is carried but not seen.
                item.SubItems.Add(displayItem.ID);
                item.SubItems.Add(displayItem.Description);
            }
        }
        /// <summary>
        /// 单击上移按钮，选中项目上移
        /// </summary>
        private void menuUp_Click(object sender, EventArgs e)
        {
            // Works on the first selected row of the active target list and swaps it with the row
            // above; the top row stays put.
            if (this.rb_ScrollDisplay.Checked)
            {
                this.lv_ScrollDisplay.BeginUpdate();
                try
                {
                    // Reading SelectedIndices[0] requires at least one selected row.
                    int index = this.lv_ScrollDisplay.SelectedIndices[0];
                    if (index > 0)
                    {
                        ListViewItem lvItem = this.lv_ScrollDisplay.Items[index];
                        // Removing and reinserting the same ListViewItem object keeps its Tag, so
                        // the encoded order follows the new position.
                        this.lv_ScrollDisplay.Items.RemoveAt(index);
                        this.lv_ScrollDisplay.Items.Insert(index - 1, lvItem);
                    }
                }
                finally
                {
                    this.lv_ScrollDisplay.EndUpdate();
                }
            }
            else if (this.rb_BtnDisplay.Checked)
            {
                this.lv_BtnDisplay.BeginUpdate();
                try
                {
                    int index = this.lv_BtnDisplay.SelectedIndices[0];
                    if (index > 0)
                    {
                        ListViewItem lvItem = this.lv_BtnDisplay.Items[index];
                        this.lv_BtnDisplay.Items.RemoveAt(index);
                        this.lv_BtnDisplay.Items.Insert(index - 1, lvItem);
                    }
                }
                finally
                {
                    this.lv_BtnDisplay.EndUpdate();
                }
            }
        }

        /// <summary>
        /// 单击下移按钮，选中项目下移
        /// </summary>
        private void menuDown_Click(object sender, EventArgs e)
        {
            // Same as menuUp_Click but moves the row down; the last row stays put.
            if (this.rb_ScrollDisplay.Checked)
            {
                this.lv_ScrollDisplay.BeginUpdate();
                try
                {
                    int index = this.lv_ScrollDisplay.SelectedIndices[0];
                    if (index < this.lv_ScrollDisplay.Items.Count - 1)
                    {
                        ListViewItem lvItem = this.lv_ScrollDisplay.Items[index];
                        this.lv_ScrollDisplay.Items.RemoveAt(index);
                        this.lv_ScrollDisplay.Items.Insert(index + 1, lvItem);
                    }
                }
                finally
                {
                    this.lv_ScrollDisplay.EndUpdate();
                }
            }
            else if (this.rb_BtnDisplay.Checked)
            {
                this.lv_BtnDisplay.BeginUpdate();
                try
                {
                    int index = this.lv_BtnDisplay.SelectedIndices[0];
                    if (index < this.lv_BtnDisplay.Items.Count - 1)
                    {
                        ListViewItem lvItem = this.lv_BtnDisplay.Items[index];
                        this.lv_BtnDisplay.Items.RemoveAt(index);
                        this.lv_BtnDisplay.Items.Insert(index + 1, lvItem);
                    }
                }
                finally
                {
                    this.lv_BtnDisplay.EndUpdate();
                }
            }
        }

        /// <summary>
        /// 选择显示类型
        /// </summary>
        private void rb_ScrollDisplay_CheckedChanged(object sender, EventArgs e)
        {
            // Both group boxes fill panel3, so bringing one to front is what switches the visible
            // target list.
            if (this.rb_ScrollDisplay.Checked)
            {
                this.gb_ScrollDisplay.BringToFront();
            }
            else if (this.rb_BtnDisplay.Checked)
            {
                this.gb_BtnDisplay.BringToFront();
            }
        }
        /// <summary>
        /// 显示项列表
        /// </summary>
        private void rb_AllParam_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all six category radio buttons. Each switch fires it for both the
            // unchecked and the newly checked button, and both calls rebuild the view from the
            // current state.
            this.FillDisplayListView();
        }
        /// <summary>
        /// 根据点击项目，对显示项进行排序
        /// </summary>
        private void lvDisplayListItems_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the current sort column flips the order; clicking a new column sorts it
            // ascending. Sorting then reorders only the candidate view, not the five lists.
            if (e.Column == this.displayListSorter.SortColumn)
            {
                if (this.displayListSorter.Order == SortOrder.Ascending)
                {
                    this.displayListSorter.Order = SortOrder.Descending;
                }
                else
                {
                    this.displayListSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                this.displayListSorter.SortColumn = e.Column;
                this.displayListSorter.Order = SortOrder.Ascending;
            }
            this.lvDisplayListItems.Sort();
        }
        private void btn_Add_Click(object sender, EventArgs e)
        {
            this.AddItemToDisplayList();
        }
        /// <summary>
        /// 向显示队列添加数据
        /// </summary>
        private void AddItemToDisplayList()
        {
            // Only checked rows are copied, and each copy is a new row sharing the same display
            // item through its Tag.
            foreach (ListViewItem lvItem in this.lvDisplayListItems.Items)
            {
                if (lvItem.Checked && lvItem.Tag != null)
                {
                    PakistanDisplayItem displayItem = (PakistanDisplayItem)lvItem.Tag;
                    ListViewItem listItem = new ListViewItem();
                    listItem.Tag = displayItem;
                    if (this.rb_ScrollDisplay.Checked)
                    {
                        // For scrolling display an item is added only if no row already has its ID
                        // and the list holds fewer than ScrollDisplayCount rows. For example, with
                        // 15 rows and the default cap of 15, nothing more is added.
                        if (!this.ExistInScrollDisplayList(this.lv_ScrollDisplay, displayItem) && this.lv_ScrollDisplay.Items.Count < this.ScrollDisplayCount())
                        {
                            this.lv_ScrollDisplay.Items.Add(listItem);
                        }
                    }
                    else if (this.rb_BtnDisplay.Checked && !this.ExistInScrollDisplayList(this.lv_BtnDisplay, displayItem))
                    {
                        if (this.lv_BtnDisplay.Items.Count < this.ButtonDisplayCount())
                        {
                            this.lv_BtnDisplay.Items.Add(listItem);
                        }
                    }
                    // Filling happens after the Add so that the row number reflects the row's
                    // position in the target list.
                    this.FillListViewItem(listItem);
                }
            }
        }

        /// <summary>
        /// 允许显示的滚动显示的参数个数
        /// </summary>
        /// <returns>滚动显示的参数个数</returns>
        protected virtual int ScrollDisplayCount()
        {
            // Default cap for the scrolling list; derived forms may override it.
            return 15;
        }

        /// <summary>
        /// 允许显示的按键显示的参数个数
        /// </summary>
        /// <returns>按键显示的参数个数</returns>
        protected virtual int ButtonDisplayCount()
        {
            // Default cap for the button list; derived forms may override it.
            return 24;
        }
        /// <summary>
        /// 侦测选择项是否已存在于显示队列中
        /// </summary>
        /// <param name="listview">显示队列</param>
        /// <param name="displayitem">选择项</param>
        /// <returns>true:存在；false：不存在</returns>
        private bool ExistInScrollDisplayList(ListView listview, PakistanDisplayItem displayitem)
        {
            if (listview != null)
            {

                foreach (ListViewItem lvItem in listview.Items)
                {
                    // Duplicates are found by an exact, case-sensitive CompareTo on ID; rows with
                    // a null Tag are skipped.
                    if (lvItem.Tag != null && ((PakistanDisplayItem)lvItem.Tag).ID.CompareTo(displayitem.ID) == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private void btn_Del_Click(object sender, EventArgs e)
        {
            // Deletes every selected row from the active target list. The button list is left
            // untouched unless it has more than one row.
            if (this.rb_ScrollDisplay.Checked)
            {
                if (this.lv_ScrollDisplay.Items.Count > 0)
                {
                    foreach (ListViewItem lvItem in this.lv_ScrollDisplay.SelectedItems)
                    {
                        this.lv_ScrollDisplay.Items.Remove(lvItem);
                    }
                }
            }
            else if (this.rb_BtnDisplay.Checked)
            {
                if (this.lv_BtnDisplay.Items.Count > 1)
                {
                    foreach (ListViewItem lvItem in this.lv_BtnDisplay.SelectedItems)
                    {
                        this.lv_BtnDisplay.Items.Remove(lvItem);
                    }
                }
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the operation using the clicked button. Any
            // exception is shown as an error status instead of escaping the handler.
            Global.Start((Button)sender, this);
            try
            {
                // Only acts while tabPage1 is the selected tab; otherwise the click does nothing
                // between Start and End.
                if (this.tabControl1.SelectedTab == this.tabPage1)
                {
                    if (this.rb_ScrollDisplay.Checked)
                    {
                        this.ReadScrollDislayList();
                    }
                    else if (this.rb_BtnDisplay.Checked)
                    {
                        this.ReadBtnDisplayList();
                    }
                }
            }
            catch (Exception exc)
            {
                this.ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// 读取按键显示列表
        /// </summary>
        private void ReadBtnDisplayList()
        {
            if (this.dlmsOper != null)
            {
                // A result of "--" or Const.S_ReadNullValue is treated as a failed read, and the
                // DLMS error message is shown instead of changing the list.
                this.btnDisplayClass.Read(this.dlmsOper, true);
                if (this.btnDisplayClass.ResultNoUnit.CompareTo("--") != 0 && this.btnDisplayClass.ResultNoUnit.CompareTo(Const.S_ReadNullValue)!=0)
                {
                    this.ShowDisplayListItem(this.btnDisplayClass.ResultNoUnit, this.lv_BtnDisplay);
                    this.ShowStatusText(Const.S_Read + this.btnDisplayClass.Name + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + this.btnDisplayClass.Name + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// 读取滚动显示列表
        /// </summary>
        private void ReadScrollDislayList()
        {
            if (this.dlmsOper != null)
            {
                // Same flow as ReadBtnDisplayList, applied to the scrolling display item and
                // lv_ScrollDisplay.
                this.scrollDisplayClass.Read(this.dlmsOper, true);
                if (this.scrollDisplayClass.ResultNoUnit.CompareTo("--") != 0 && this.scrollDisplayClass.ResultNoUnit.CompareTo(Const.S_ReadNullValue)!=0)
                {
                    this.ShowDisplayListItem(this.scrollDisplayClass.ResultNoUnit, this.lv_ScrollDisplay);
                    this.ShowStatusText(Const.S_Read + this.scrollDisplayClass.Name + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + scrollDisplayClass.Name + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// 显示显示列表项
        /// </summary>
        /// <param name="displaystr">读取的列表数据</param>
        /// <param name="listview">显示队列</param>
        private void ShowDisplayListItem(string displaystr, ListView listview)
        {
            if (listview != null)
            {
                // The list is cleared before parsing, so a malformed reply leaves it empty.
                listview.Items.Clear();
                // Layout is two hex digits of count, then four hex digits per item. Non-hex or
                // too-short input throws from Convert or Substring, and btn_read_Click reports it.
                byte Count = Convert.ToByte(displaystr.Substring(0, 2), 16);
                // The reply is rejected when the count is zero or the length doesn't match
                // exactly. For example "020A0B0C0D" has count 2 and 8 remaining digits, so it
                // passes.
                if (Count <= 0 || displaystr.Length-2 != Count*4)
                {
                    return;
                }
                for (int i = 0; i < Count; i++)
                {
                    string id = displaystr.Substring(2 + i * 4, 4);
                    // The two byte pairs of each entry are swapped: "0A0B" becomes "0B0A" and
                    // "0C0D" becomes "0D0C". GetDisplayStr swaps them back.
                    id = id.Substring(2, 2) + id.Substring(0, 2);
                    PakistanDisplayItem displayItem = new PakistanDisplayItem();
                    displayItem.ID = id;
                    ListViewItem item = new ListViewItem();
                    // If no category holds the ID, displayItem keeps only the ID set here, and its
                    // description column is filled from a null Description.
                    this.GetDisplayItem(id, ref displayItem);
                    item.Tag = displayItem;
                    listview.Items.Add(item);
                    this.FillListViewItem(item);
                }
            }
        }

        /// <summary>
        /// 根据ID获取显示项
        /// </summary>
        /// <param name="id">显示ID</param>
        /// <param name="displayitem">ID对应显示</param>
        /// <returns>true：找到相应ID的显示项；false</returns>
        private bool GetDisplayItem(string id, ref PakistanDisplayItem displayitem)
        {
            //电能参数列表
            this.generalParam.Sort(this.CompareByID);
            // Categories are searched in a fixed order and the first match wins if an ID appears
            // in more than one.
            if (this.Search(this.generalParam, id, ref displayitem))
            {
                return true;
            }
            //累积电能参数列表
            this.cumEnergyParam.Sort(this.CompareByID);
            if (this.Search(this.cumEnergyParam, id, ref displayitem))
            {
                return true;
            }
            //最大需量参数列表
            this.maxDemandParam.Sort(this.CompareByID);
            if (this.Search(this.maxDemandParam, id, ref displayitem))
            {
                return true;
            }
            //当前数据参数列表
            this.instantParam.Sort(this.CompareByID);
            if (this.Search(this.instantParam, id, ref displayitem))
            {
                return true;
            }
            //编程/事件参数列表
            this.progOrEventParam.Sort(this.CompareByID);
            if (this.Search(this.progOrEventParam, id, ref displayitem))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 查找id
        /// </summary>
        /// <param name="list">显示列表</param>
        /// <param name="id">id</param>
        /// <param name="displayitem">id对应的显示表</param>
        /// <returns true:找到；false：没找到</returns>
        private bool Search(List<PakistanDisplayItem> list, string id, ref PakistanDisplayItem displayitem)
        {
            // Binary search over a list sorted with CompareByID, using the same upper-cased
            // comparison. For example, with IDs "0001","0003","0007" and target "0007": index 1
            // gives "0003" < "0007", so low becomes 2, and index 2 matches.
            if (list != null)
            {
                int low = 0;
                int high = list.Count - 1;
                while (low <= high)
                {
                    int index = (low + high) / 2;
                    if (list[index].ID.ToUpper().CompareTo(id.ToUpper()) == 0)
                    {
                        // On a match the ref argument is replaced by the list's own item; on a
                        // miss it is left as passed in.
                        displayitem = list[index];
                        return true;
                    }
                    else if (list[index].ID.ToUpper().CompareTo(id.ToUpper()) < 0)
                    {
                        low = index + 1;
                    }
                    else
                    {
                        high = index - 1;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 比较两项的ID大小
        /// </summary>
        /// <param name="x">第一个比较参数</param>
        /// <param name="y">第二个比较参数</param>
        /// <returns 0:x等于y，1：x大于y，-1：x小于y</returns>
        private int CompareByID(PakistanDisplayItem x, PakistanDisplayItem y)
        {
            // Upper-casing both IDs makes the order case-insensitive, matching the comparison in
            // Search.
            return x.ID.ToUpper().CompareTo(y.ID.ToUpper());
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Writes only while tabPage1 is selected; errors are shown as status text like in
                // btn_read_Click.
                if (this.tabControl1.SelectedTab == this.tabPage1)
                {
                    this.SetDisplayList();
                }
            }
            catch (Exception exc)
            {
                this.ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// 设置显示列表
        /// </summary>
        private void SetDisplayList()
        {
            if (this.rb_ScrollDisplay.Checked)
            {
                this.SetScrollDisplayList();
            }
            else if (this.rb_BtnDisplay.Checked)
            {
                this.SetBtnDisplayList();
            }
        }
        /// <summary>
        /// 设置按键显示列表
        /// </summary>
        private void SetBtnDisplayList()
        {
            if (this.dlmsOper != null)
            {
                string btnDisplyStr = this.GetDisplayStr(this.lv_BtnDisplay);
                // The hex string from GetDisplayStr is written through the button display item; a
                // false result shows the DLMS error message.
                if (this.btnDisplayClass.Set(this.dlmsOper, btnDisplyStr, false))
                {
                    this.ShowStatusText(Const.S_Set + this.btnDisplayClass.Name + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + this.btnDisplayClass.Name + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// 获取显示项内容
        /// </summary>
        /// <param name="listview">显示提列表</param>
        /// <returns>显示项内容</returns>
        private string GetDisplayStr(ListView listview)
        {
            string displayStr = "";
            if (listview != null)
            {
                // The count becomes two uppercase hex digits. Counts here stay at or below 255
                // because Read parses a single byte and Add enforces the caps.
                displayStr += listview.Items.Count.ToString("X2");
                foreach (ListViewItem lvItem in listview.Items)
                {
                    PakistanDisplayItem PakistanDisplayItem = (PakistanDisplayItem)lvItem.Tag;
                    // Each ID must have at least four characters and every row must carry a
                    // display item in its Tag. IDs "0B0A","0D0C" give "02" + "0A0B" + "0C0D" =
                    // "020A0B0C0D", the inverse of ShowDisplayListItem.
                    displayStr += PakistanDisplayItem.ID.Substring(2, 2) + PakistanDisplayItem.ID.Substring(0, 2);
                }
            }
            return displayStr;
        }
        /// <summary>
        /// 设置滚动显示列表
        /// </summary>
        private void SetScrollDisplayList()
        {
            if (this.dlmsOper != null)
            {
                string scrollDisplyStr = this.GetDisplayStr(this.lv_ScrollDisplay);
                // Same flow as SetBtnDisplayList, for the scrolling list and its display item.
                if (this.scrollDisplayClass.Set(this.dlmsOper, scrollDisplyStr, false))
                {
                    this.ShowStatusText(Const.S_Set + this.scrollDisplayClass.Name + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + this.scrollDisplayClass.Name + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// 全选显示项
        /// </summary>
        private void cb_Sel_CheckedChanged(object sender, EventArgs e)
        {
            // Only rows currently in the candidate view are affected; rows from categories not
            // shown keep no check state, because the view is rebuilt on each switch.
            foreach (ListViewItem lvItem in this.lvDisplayListItems.Items)
            {
                lvItem.Checked = this.cb_Sel.Checked;
            }
        }
        /// <summary>
        /// 释放窗体资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events: read and set buttons, category radios, display
        /// radios, column click, Add, Delete, Check all and Load. The ID columns have width 0, and
        /// "All" and "Scrolling display" start checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AKUPPDisplayListForm));
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gb_ScrollDisplay = new System.Windows.Forms.GroupBox();
            this.lv_ScrollDisplay = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.gb_BtnDisplay = new System.Windows.Forms.GroupBox();
            this.lv_BtnDisplay = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rb_MaxDemandParam = new System.Windows.Forms.RadioButton();
            this.rb_AllParam = new System.Windows.Forms.RadioButton();
            this.rb_GeneralParam = new System.Windows.Forms.RadioButton();
            this.rb_ProgOrEventParam = new System.Windows.Forms.RadioButton();
            this.rb_CumEnergyParam = new System.Windows.Forms.RadioButton();
            this.rb_InstantParam = new System.Windows.Forms.RadioButton();
            this.lvDisplayListItems = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cb_Sel = new System.Windows.Forms.CheckBox();
            this.btn_Add = new System.Windows.Forms.Button();
            this.btn_Del = new System.Windows.Forms.Button();
            this.rb_ScrollDisplay = new System.Windows.Forms.RadioButton();
            this.rb_BtnDisplay = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gb_ScrollDisplay.SuspendLayout();
            this.gb_BtnDisplay.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 554);
            this.panel1.Size = new System.Drawing.Size(633, 46);
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(449, 4);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(210, 4);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(329, 4);
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(633, 554);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel4);
            this.tabPage1.Controls.Add(this.splitter2);
            this.tabPage1.Controls.Add(this.groupBox19);
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Size = new System.Drawing.Size(625, 525);
            this.tabPage1.Text = "Display List";
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(3, 309);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(619, 3);
            this.splitter2.TabIndex = 15;
            this.splitter2.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gb_ScrollDisplay);
            this.panel3.Controls.Add(this.gb_BtnDisplay);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 312);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(619, 210);
            this.panel3.TabIndex = 16;
            // 
            // gb_ScrollDisplay
            // 
            this.gb_ScrollDisplay.Controls.Add(this.lv_ScrollDisplay);
            this.gb_ScrollDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_ScrollDisplay.Location = new System.Drawing.Point(0, 0);
            this.gb_ScrollDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_ScrollDisplay.Name = "gb_ScrollDisplay";
            this.gb_ScrollDisplay.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_ScrollDisplay.Size = new System.Drawing.Size(619, 210);
            this.gb_ScrollDisplay.TabIndex = 3;
            this.gb_ScrollDisplay.TabStop = false;
            this.gb_ScrollDisplay.Text = "Scrolling display items";
            // 
            // lv_ScrollDisplay
            // 
            this.lv_ScrollDisplay.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader15,
            this.columnHeader16});
            this.lv_ScrollDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ScrollDisplay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_ScrollDisplay.FullRowSelect = true;
            this.lv_ScrollDisplay.GridLines = true;
            this.lv_ScrollDisplay.HideSelection = false;
            this.lv_ScrollDisplay.Location = new System.Drawing.Point(3, 19);
            this.lv_ScrollDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_ScrollDisplay.Name = "lv_ScrollDisplay";
            this.lv_ScrollDisplay.Size = new System.Drawing.Size(613, 187);
            this.lv_ScrollDisplay.TabIndex = 0;
            this.lv_ScrollDisplay.UseCompatibleStateImageBehavior = false;
            this.lv_ScrollDisplay.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "NO.";
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "ID";
            this.columnHeader15.Width = 0;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Description";
            this.columnHeader16.Width = 475;
            // 
            // gb_BtnDisplay
            // 
            this.gb_BtnDisplay.Controls.Add(this.lv_BtnDisplay);
            this.gb_BtnDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_BtnDisplay.Location = new System.Drawing.Point(0, 0);
            this.gb_BtnDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_BtnDisplay.Name = "gb_BtnDisplay";
            this.gb_BtnDisplay.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_BtnDisplay.Size = new System.Drawing.Size(619, 210);
            this.gb_BtnDisplay.TabIndex = 4;
            this.gb_BtnDisplay.TabStop = false;
            this.gb_BtnDisplay.Text = "Button display items";
            // 
            // lv_BtnDisplay
            // 
            this.lv_BtnDisplay.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader3,
            this.columnHeader4});
            this.lv_BtnDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_BtnDisplay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_BtnDisplay.FullRowSelect = true;
            this.lv_BtnDisplay.GridLines = true;
            this.lv_BtnDisplay.HideSelection = false;
            this.lv_BtnDisplay.Location = new System.Drawing.Point(3, 19);
            this.lv_BtnDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_BtnDisplay.Name = "lv_BtnDisplay";
            this.lv_BtnDisplay.Size = new System.Drawing.Size(613, 187);
            this.lv_BtnDisplay.TabIndex = 0;
            this.lv_BtnDisplay.UseCompatibleStateImageBehavior = false;
            this.lv_BtnDisplay.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "NO.";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "ID";
            this.columnHeader3.Width = 0;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Description";
            this.columnHeader4.Width = 475;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rb_MaxDemandParam);
            this.panel2.Controls.Add(this.rb_AllParam);
            this.panel2.Controls.Add(this.rb_GeneralParam);
            this.panel2.Controls.Add(this.rb_ProgOrEventParam);
            this.panel2.Controls.Add(this.rb_CumEnergyParam);
            this.panel2.Controls.Add(this.rb_InstantParam);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 23);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(613, 31);
            this.panel2.TabIndex = 7;
            // 
            // rb_MaxDemandParam
            // 
            this.rb_MaxDemandParam.AutoSize = true;
            this.rb_MaxDemandParam.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_MaxDemandParam.Location = new System.Drawing.Point(258, 6);
            this.rb_MaxDemandParam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_MaxDemandParam.Name = "rb_MaxDemandParam";
            this.rb_MaxDemandParam.Size = new System.Drawing.Size(110, 18);
            this.rb_MaxDemandParam.TabIndex = 3;
            this.rb_MaxDemandParam.Text = "Maximum demand";
            this.rb_MaxDemandParam.UseVisualStyleBackColor = true;
            this.rb_MaxDemandParam.CheckedChanged += new System.EventHandler(this.rb_AllParam_CheckedChanged);
            // 
            // rb_AllParam
            // 
            this.rb_AllParam.AutoSize = true;
            this.rb_AllParam.Checked = true;
            this.rb_AllParam.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_AllParam.Location = new System.Drawing.Point(5, 6);
            this.rb_AllParam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_AllParam.Name = "rb_AllParam";
            this.rb_AllParam.Size = new System.Drawing.Size(37, 18);
            this.rb_AllParam.TabIndex = 6;
            this.rb_AllParam.TabStop = true;
            this.rb_AllParam.Text = "All";
            this.rb_AllParam.UseVisualStyleBackColor = true;
            this.rb_AllParam.CheckedChanged += new System.EventHandler(this.rb_AllParam_CheckedChanged);
            // 
            // rb_GeneralParam
            // 
            this.rb_GeneralParam.AutoSize = true;
            this.rb_GeneralParam.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_GeneralParam.Location = new System.Drawing.Point(55, 6);
            this.rb_GeneralParam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_GeneralParam.Name = "rb_GeneralParam";
            this.rb_GeneralParam.Size = new System.Drawing.Size(63, 18);
            this.rb_GeneralParam.TabIndex = 1;
            this.rb_GeneralParam.Text = "General";
            this.rb_GeneralParam.UseVisualStyleBackColor = true;
            this.rb_GeneralParam.CheckedChanged += new System.EventHandler(this.rb_AllParam_CheckedChanged);
            // 
            // rb_ProgOrEventParam
            // 
            this.rb_ProgOrEventParam.AutoSize = true;
            this.rb_ProgOrEventParam.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_ProgOrEventParam.Location = new System.Drawing.Point(487, 6);
            this.rb_ProgOrEventParam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_ProgOrEventParam.Name = "rb_ProgOrEventParam";
            this.rb_ProgOrEventParam.Size = new System.Drawing.Size(123, 18);
            this.rb_ProgOrEventParam.TabIndex = 5;
            this.rb_ProgOrEventParam.Text = "Programmable/event";
            this.rb_ProgOrEventParam.UseVisualStyleBackColor = true;
            this.rb_ProgOrEventParam.CheckedChanged += new System.EventHandler(this.rb_AllParam_CheckedChanged);
            // 
            // rb_CumEnergyParam
            // 
            this.rb_CumEnergyParam.AutoSize = true;
            this.rb_CumEnergyParam.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_CumEnergyParam.Location = new System.Drawing.Point(131, 6);
            this.rb_CumEnergyParam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_CumEnergyParam.Name = "rb_CumEnergyParam";
            this.rb_CumEnergyParam.Size = new System.Drawing.Size(114, 18);
            this.rb_CumEnergyParam.TabIndex = 2;
            this.rb_CumEnergyParam.Text = "Cumulative energy";
            this.rb_CumEnergyParam.UseVisualStyleBackColor = true;
            this.rb_CumEnergyParam.CheckedChanged += new System.EventHandler(this.rb_AllParam_CheckedChanged);
            // 
            // rb_InstantParam
            // 
            this.rb_InstantParam.AutoSize = true;
            this.rb_InstantParam.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_InstantParam.Location = new System.Drawing.Point(381, 6);
            this.rb_InstantParam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_InstantParam.Name = "rb_InstantParam";
            this.rb_InstantParam.Size = new System.Drawing.Size(93, 18);
            this.rb_InstantParam.TabIndex = 4;
            this.rb_InstantParam.Text = "Instantaneous";
            this.rb_InstantParam.UseVisualStyleBackColor = true;
            this.rb_InstantParam.CheckedChanged += new System.EventHandler(this.rb_AllParam_CheckedChanged);
            // 
            // lvDisplayListItems
            // 
            this.lvDisplayListItems.AllowColumnReorder = true;
            this.lvDisplayListItems.CheckBoxes = true;
            this.lvDisplayListItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader1,
            this.columnHeader2});
            this.lvDisplayListItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDisplayListItems.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvDisplayListItems.FullRowSelect = true;
            this.lvDisplayListItems.GridLines = true;
            this.lvDisplayListItems.Location = new System.Drawing.Point(3, 54);
            this.lvDisplayListItems.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lvDisplayListItems.Name = "lvDisplayListItems";
            this.lvDisplayListItems.Size = new System.Drawing.Size(613, 251);
            this.lvDisplayListItems.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvDisplayListItems.TabIndex = 0;
            this.lvDisplayListItems.UseCompatibleStateImageBehavior = false;
            this.lvDisplayListItems.View = System.Windows.Forms.View.Details;
            this.lvDisplayListItems.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvDisplayListItems_ColumnClick);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "NO.";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Description";
            this.columnHeader2.Width = 485;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.lvDisplayListItems);
            this.groupBox19.Controls.Add(this.panel2);
            this.groupBox19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox19.Location = new System.Drawing.Point(3, 3);
            this.groupBox19.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Padding = new System.Windows.Forms.Padding(3, 8, 3, 4);
            this.groupBox19.Size = new System.Drawing.Size(619, 309);
            this.groupBox19.TabIndex = 4;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Display items";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cb_Sel);
            this.panel4.Controls.Add(this.btn_Add);
            this.panel4.Controls.Add(this.btn_Del);
            this.panel4.Controls.Add(this.rb_ScrollDisplay);
            this.panel4.Controls.Add(this.rb_BtnDisplay);
            this.panel4.Location = new System.Drawing.Point(0, 309);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(619, 26);
            this.panel4.TabIndex = 2;
            // 
            // cb_Sel
            // 
            this.cb_Sel.AutoSize = true;
            this.cb_Sel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Sel.Location = new System.Drawing.Point(11, 4);
            this.cb_Sel.Name = "cb_Sel";
            this.cb_Sel.Size = new System.Drawing.Size(77, 19);
            this.cb_Sel.TabIndex = 12;
            this.cb_Sel.Text = "Check all";
            this.cb_Sel.UseVisualStyleBackColor = true;
            this.cb_Sel.CheckedChanged += new System.EventHandler(this.cb_Sel_CheckedChanged);
            // 
            // btn_Add
            // 
            this.btn_Add.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Add.BackgroundImage")));
            this.btn_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Add.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Add.Location = new System.Drawing.Point(112, 2);
            this.btn_Add.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(24, 22);
            this.btn_Add.TabIndex = 6;
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btn_Del
            // 
            this.btn_Del.BackColor = System.Drawing.Color.Transparent;
            this.btn_Del.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Del.BackgroundImage")));
            this.btn_Del.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Del.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Del.Location = new System.Drawing.Point(143, 2);
            this.btn_Del.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.Size = new System.Drawing.Size(24, 22);
            this.btn_Del.TabIndex = 5;
            this.btn_Del.UseVisualStyleBackColor = false;
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // rb_ScrollDisplay
            // 
            this.rb_ScrollDisplay.AutoSize = true;
            this.rb_ScrollDisplay.Checked = true;
            this.rb_ScrollDisplay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_ScrollDisplay.Location = new System.Drawing.Point(254, 4);
            this.rb_ScrollDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_ScrollDisplay.Name = "rb_ScrollDisplay";
            this.rb_ScrollDisplay.Size = new System.Drawing.Size(115, 19);
            this.rb_ScrollDisplay.TabIndex = 10;
            this.rb_ScrollDisplay.TabStop = true;
            this.rb_ScrollDisplay.Text = "Scrolling display";
            this.rb_ScrollDisplay.UseVisualStyleBackColor = true;
            this.rb_ScrollDisplay.CheckedChanged += new System.EventHandler(this.rb_ScrollDisplay_CheckedChanged);
            // 
            // rb_BtnDisplay
            // 
            this.rb_BtnDisplay.AutoSize = true;
            this.rb_BtnDisplay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_BtnDisplay.Location = new System.Drawing.Point(408, 4);
            this.rb_BtnDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_BtnDisplay.Name = "rb_BtnDisplay";
            this.rb_BtnDisplay.Size = new System.Drawing.Size(102, 19);
            this.rb_BtnDisplay.TabIndex = 11;
            this.rb_BtnDisplay.Text = "Button display";
            this.rb_BtnDisplay.UseVisualStyleBackColor = true;
            this.rb_BtnDisplay.CheckedChanged += new System.EventHandler(this.rb_ScrollDisplay_CheckedChanged);
            // 
            // AKUPPDisplayListForm
            // 
            this.ClientSize = new System.Drawing.Size(633, 600);
            this.Name = "AKUPPDisplayListForm";
            this.Load += new System.EventHandler(this.PakistanDisplayListForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.gb_ScrollDisplay.ResumeLayout(false);
            this.gb_BtnDisplay.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
