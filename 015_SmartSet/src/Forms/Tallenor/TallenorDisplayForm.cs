/*
 * Edits the lists of items a meter shows on its display, split over three page tabs. The
 * constructor loads a catalogue of possible items from an XML file chosen by the meter's phase
 * flag into three DisplayOptions lists. The Load handler then fills the upper list view from the
 * common items plus either the SP or the PP items. The user ticks catalogue rows and adds them to
 * the current page's list view, where rows can be removed, reordered or have their decimal bit
 * edited, and each row keeps its DisplayOptions in Tag. Read fetches the current page's list from
 * the meter through DisplayListClass and parses the returned record string; Set encodes the rows
 * back into that class before writing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Configure;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BLL;
using System.Xml;
using SmartSet.Forms.Read;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Tallenor
    
{
    /// <summary>
    /// Page selection everywhere keys on tc_All.SelectedTab: tab_Scroll maps to lv_Scroll and
    /// ScrollDisplayList, tab_Manual to lv_Manual and StandardDisplayList, and tab_Pagethree to
    /// lv_Second and SecondDisplayList.
    /// </summary>
    public class TallenorDisplayForm : BasicForm
    {
        /// <summary>
        /// Catalogue items common to every meter, from the DisplayAll section; always shown in the
        /// upper list and searched first when looking up descriptions.
        /// </summary>
        private List<DisplayOptions> displayAllList = new List<DisplayOptions>();
        /// <summary>
        /// Items from the DisplaySP section, shown after the common items when meterSelected is 0.
        /// </summary>
        private List<DisplayOptions> displaySpList = new List<DisplayOptions>();
        /// <summary>
        /// Items from the DisplayPP section, shown after the common items when meterSelected is 1.
        /// </summary>
        private List<DisplayOptions> displayPpList = new List<DisplayOptions>();

        /// <summary>
        /// Holds the list strings that Read fills and Set sends, as the properties
        /// ScrollDisplayList, StandardDisplayList and SecondDisplayList; taken from the meter
        /// object in the constructor.
        /// </summary>
        protected DisplayListClass displayListClass;
        private DLMSOperator dlmsOper;//电表操作对象
        private MeterClass meter;//电表对象
        /// <summary>
        /// Sorter attached to the catalogue list view in the constructor.
        /// </summary>
        protected SmartSet.Forms.Read.ListViewColumnSorter lvColumnSorter;

        #region 显示内容
        /// <summary>
        /// 0 selects the SP items and 1 the PP items; assigned only by the radio handler, just
        /// before each rebuild of the catalogue view.
        /// </summary>
        protected int meterSelected;//根据SP、PP区分
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Button btn_Set;
        protected System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Panel panel3;
        protected System.Windows.Forms.Button btnAdd2ScollItems;
        protected System.Windows.Forms.Button btnSubScrollItem;
        protected System.Windows.Forms.ColumnHeader columnHeader3;
        protected System.Windows.Forms.ContextMenuStrip contextMenu1;
        private System.Windows.Forms.ToolStripMenuItem menuUp;
        private System.Windows.Forms.ToolStripMenuItem menuDown;
        private System.Windows.Forms.Splitter splitter2;
        protected System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.ColumnHeader columnHeader1;
        protected System.Windows.Forms.ListView lv_AllDisplayList;
        private System.Windows.Forms.TabPage tabPage1;
        protected System.Windows.Forms.TabControl tc_DisplayControl;
        private System.Windows.Forms.TabPage tab_ItemList;
        protected System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.RadioButton radioButtonPP;
        private System.Windows.Forms.RadioButton radioButtonSP;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button btn_Down;
        private System.Windows.Forms.Button btn_Up;
        protected System.Windows.Forms.TabControl tc_All;
        protected System.Windows.Forms.TabPage tab_Scroll;
        protected System.Windows.Forms.TabPage tab_Manual;
        protected System.Windows.Forms.ListView lv_Scroll;
        protected System.Windows.Forms.ColumnHeader columnHeader13;
        protected System.Windows.Forms.ColumnHeader columnHeader14;
        protected System.Windows.Forms.ColumnHeader columnHeader18;
        protected System.Windows.Forms.ListView lv_Manual;
        protected System.Windows.Forms.ColumnHeader columnHeader4;
        protected System.Windows.Forms.ColumnHeader columnHeader8;
        protected System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.CheckBox ck_All;
        protected System.Windows.Forms.TabPage tab_Pagethree;
        protected System.Windows.Forms.ListView lv_Second;
        protected System.Windows.Forms.ColumnHeader columnHeader19;
        protected System.Windows.Forms.ColumnHeader columnHeader20;
        protected System.Windows.Forms.ColumnHeader columnHeader24;
        #endregion

        #region 构造函数
        /// <summary>
        /// Builds only the controls: meter, dlmsOper and displayListClass stay null and the
        /// catalogue lists stay empty.
        /// </summary>
        public TallenorDisplayForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// meter must be assigned before LoadALLDisplayListItems runs, because the loader reads
        /// meter.issp to choose the XML file. A missing or malformed file makes XmlDocument.Load
        /// throw out of this constructor. The loader never clears its lists, so calling it a second
        /// time would append duplicates.
        /// </summary>
        public TallenorDisplayForm(DLMSOperator dlmsoper, MeterClass _meter)
        {
            InitializeComponent();
            displayListClass = _meter.DisplayListClass;
            dlmsOper = dlmsoper;
            meter = _meter;
            lvColumnSorter = new ListViewColumnSorter();
            lv_AllDisplayList.ListViewItemSorter = lvColumnSorter;
            LoadALLDisplayListItems(displayAllList, displaySpList, displayPpList);//从所有XML文件中加载所有显示列表
        }
        #endregion




        #region 读取所所有显示内容
        /// <summary>
        /// A null list argument makes its section be skipped. meter.issp true selects
        /// XMLDisplayLists_SP.xml, otherwise XMLDisplayLists.xml, both under Configure in the
        /// application base directory. Each child of DisplayList/DisplayAll, DisplaySP and
        /// DisplayPP becomes one DisplayOptions through Global.FillDisplayOption, in document
        /// order. A missing section adds nothing.
        /// </summary>
        internal void LoadALLDisplayListItems(List<DisplayOptions> displayAllList, List<DisplayOptions> displaySpList, List<DisplayOptions> displayPpList)//从配置文件中读取所有参数（新增数据列表,但是number还是有）
        {
            XmlDocument xdoc = new XmlDocument();
            if (!meter.issp)
            {
                xdoc.Load(AppDomain.CurrentDomain.BaseDirectory + "Configure\\XMLDisplayLists.xml");
            }
            else
            {
                xdoc.Load(AppDomain.CurrentDomain.BaseDirectory + "Configure\\XMLDisplayLists_SP.xml");
            }
            XmlNode sectionNode;
            //All item
            sectionNode = xdoc.SelectSingleNode("DisplayList/DisplayAll");
            if (sectionNode != null)
            {
                if (displayAllList != null)
                {
                    //读取来填充电表所有数据
                    foreach (XmlNode node in sectionNode.ChildNodes)
                    {
                        // Comment nodes are skipped; every other child node is passed to
                        // FillDisplayOption.
                        if (node.NodeType != XmlNodeType.Comment)
                        {
                            DisplayOptions displayOption = Global.FillDisplayOption(node);
                            displayAllList.Add(displayOption);
                        }
                    }
                }
            }
            //Single Phase item
            sectionNode = xdoc.SelectSingleNode("DisplayList/DisplaySP");
            if (sectionNode != null)
            {
                if (displaySpList != null)
                {
                    //读取来填充SP电表特有数据

                    foreach (XmlNode node in sectionNode.ChildNodes)
                    {
                        if (node.NodeType != XmlNodeType.Comment)
                        {
                            DisplayOptions displayOption = Global.FillDisplayOption(node);
                            displaySpList.Add(displayOption);
                        }
                    }

                }
            }
            //poly phase item
            sectionNode = xdoc.SelectSingleNode("DisplayList/DisplayPP");
            if (sectionNode != null)
            {
                if (displayPpList != null)
                {
                    //读取来填充PP电表特有数据


                    foreach (XmlNode node in sectionNode.ChildNodes)
                    {
                        if (node.NodeType != XmlNodeType.Comment)
                        {
                            DisplayOptions displayOption = Global.FillDisplayOption(node);
                            displayPpList.Add(displayOption);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Closing is left to whatever delegate was set on onDelagateClose; with none assigned, the
        /// button does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();//直接关闭
            }
        }
        //load后相当于radiobutton单击一次，加载需要显示的数据,根据谁选中来确定
        private void TallenorDisplayForm_Load(object sender, EventArgs e)
        {
            // The DesignMode guard keeps the designer from building the list. At run time the
            // catalogue is filled once here from the radio buttons' initial state, which
            // InitializeComponent sets to PP checked, giving meterSelected 1.
            if (!this.DesignMode)
            {
                this.radioButtonSP_CheckedChanged(sender, e);
            }
        }


		//根据选择的电表类型加载显示列表
        protected void LoadAllDisplayList()
        {
            lv_AllDisplayList.Items.Clear();
            if (displayAllList != null)
            {
                foreach (DisplayOptions option in displayAllList)
                {
                    this.FillListItem(lv_AllDisplayList, option);
                }
            }

            if (meterSelected == 0)
            {
                if (displaySpList != null)
                {
                    foreach (DisplayOptions option in displaySpList)
                    {
                        this.FillListItem(lv_AllDisplayList, option);
                    }
                }
            }
            else
            {
                if (displayPpList != null)
                {
                    foreach (DisplayOptions option in displayPpList)
                    {
                        this.FillListItem(lv_AllDisplayList, option);
                    }
                }
            }
        }
        #endregion
        #region 选择电表类型
        /// <summary>
        /// Both radio buttons share this handler, so one switch raises it once per button. Each
        /// call reads radioButtonSP.Checked and rebuilds the catalogue, so the last call reflects
        /// the final state. Both buttons are set invisible in InitializeComponent.
        /// </summary>
        private void radioButtonSP_CheckedChanged(object sender, EventArgs e)   //更换电表类型
        {
            if (radioButtonSP.Checked == true)
            {
                meterSelected = 0;
            }
            else
            {
                meterSelected = 1;
            }
            this.LoadAllDisplayList();
        }
        #endregion

        /// <summary>
        /// Adds a catalogue row. The item is added to the list before its number is written, so
        /// Index is a real position. The columns are the 1-based number, the description, and the
        /// first OBIS segment converted from hex by GetOBisCodeDecemal, which throws if that
        /// segment is not hex. A null list view adds nothing.
        /// </summary>
        private void FillListItem(ListView lv, DisplayOptions displayOptions)
        {
            if (lv != null)
            {
                ListViewItem item = new ListViewItem();
                item.Tag = displayOptions;
                lv.Items.Add(item);
                item.Text = (item.Index + 1).ToString();
                item.SubItems.Add(displayOptions.Description);
                item.SubItems.Add(GetOBisCodeDecemal(displayOptions.OBISCode).ToString());
            }
        }




        #region 读
        /// <summary>
        /// 将OBIS码第一段的十六进制值转换为十进制
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        protected int GetOBisCodeDecemal(string code)
        {
            // Only the text before the first '.' is used, parsed as base 16: "0A10.0000" gives
            // 0x0A10 = 2576. A code with no '.' is parsed whole, and non-hex text throws
            // FormatException.
            StringBuilder result = new StringBuilder();
            string[] strArray = code.Split('.');
            result.Append(strArray[0]);
            return Convert.ToInt32(result.ToString(), 16);
        }

        /// <summary>
        /// Converts each '.'-separated hex segment to decimal and rejoins the segments with '.';
        /// when length is "03" the last segment is dropped. For example "01.00.1F" with length "02"
        /// gives "1.0.31", and with "03" gives "1.0".
        /// </summary>
        private string ParseObis(string source, string length)
        {
            StringBuilder result = new StringBuilder();
            string[] strArray = source.Split('.');
            int size = 0;
            if (length == "03")
            {
                size = strArray.Length - 1;
            }
            else
            {
                size = strArray.Length;
            }
            for (int i = 0; i < size; i++)
            {
                result.Append(Convert.ToInt32(strArray[i], 16));
                if (i != (size - 1))
                {
                    result.Append(".");
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Returns the 1-based row position in the catalogue view of the item with the same ID, or
        /// 0 when none matches. The loop does not stop early, so with several matches the last one
        /// wins.
        /// </summary>
        private int GetDisplayItemIndexInAll(DisplayOptions displayOpt)//得到该数据Index位置In所有数据
        {
            int index = 0;
            foreach (ListViewItem item in this.lv_AllDisplayList.Items)
            {
                if (((DisplayOptions)item.Tag).ID == displayOpt.ID)
                {
                    index = item.Index + 1;
                }
            }
            return index;
        }



        #endregion

        #region 添加
        /// <summary>
        /// Adds the ticked catalogue rows to the list view of the current page tab.
        /// </summary>
        private void btnAdd2ScollItems_Click(object sender, EventArgs e)
        {
            ListView lv = GetCurrentDisplayView();
            this.AddDisplayItem(lv);
        }

        /// <summary>
        /// Each ticked source row is copied into a new item that shares the same DisplayOptions
        /// object as its Tag, and that item is inserted at the top, so several ticked rows end up
        /// in reverse catalogue order. A row is skipped when an item with the same ID is already in
        /// the target, or when the target already holds more than 30 items. Every catalogue row is
        /// unticked afterwards, copied or not; a null target leaves all ticks in place.
        /// </summary>
        private void AddDisplayItem(ListView listView)//往scroll和manual中添加数据
        {
            if (listView != null)
            {
                foreach (ListViewItem item in this.lv_AllDisplayList.Items)
                {
                    if (item.Checked == true)//是否在源中选择了,如果checked了.就进入判断,否则直接跳过
                    {
                        ListViewItem newItem = new ListViewItem();
                        newItem.Tag = item.Tag;
                        // The new item is not in any list yet, so the number FillListItem writes
                        // is replaced by RefreshListViewItemText after insertion.
                        this.FillListItem(newItem);
                        if (!this.ExistsDisplayItem(listView, item) && listView.Items.Count <= 30)
                        {
                            listView.Items.Insert(0, newItem);
                            this.RefreshListViewItemText(listView);
                        }

                    }
                    item.Checked = false;
                }
            }
        }

        /// <summary>
        /// Renumbers every row 1..n from its current position; this is needed after an insert at
        /// the top shifts all rows down.
        /// </summary>
        private void RefreshListViewItemText(ListView lv)
        {
            if (lv != null)
            {
                foreach (ListViewItem item in lv.Items)
                {
                    item.Text = (item.Index + 1).ToString();
                }
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// Rewrites a page-list row from its Tag: the number from its current position, the
        /// description, and DecimalBit as the third column, where the catalogue view shows the
        /// OBIS-derived number instead. Items with no Tag are left as they are. Derived forms may
        /// override it to change the columns.
        /// </summary>
        protected virtual void FillListItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                DisplayOptions displayOptions = (DisplayOptions)item.Tag;
                // SubItems is cleared first so that re-filling an existing row, as after an edit,
                // replaces its columns instead of appending more.
                item.SubItems.Clear();
                item.Text = (item.Index + 1).ToString();
                item.SubItems.Add(displayOptions.Description);
                item.SubItems.Add(displayOptions.DecimalBit.ToString());
            }
        }

        /// <summary>
        /// 判断该对像是否已存在
        /// </summary>
        /// <param name="lv"></param>
        /// <param name="compareItem"></param>
        /// <returns></returns>
        private bool ExistsDisplayItem(ListView lv, ListViewItem compareItem)
        {
            bool bRes = false;
            // Matches on DisplayOptions.ID alone using string.CompareTo and stops at the first
            // hit. A null list, item or Tag gives false.
            if (lv != null && compareItem != null && compareItem.Tag != null)
            {
                DisplayOptions dispOpt = (DisplayOptions)compareItem.Tag;
                foreach (ListViewItem item in lv.Items)
                {
                    if (item.Tag != null)
                    {
                        DisplayOptions opt = (DisplayOptions)item.Tag;
                        if (dispOpt.ID.CompareTo(opt.ID) == 0)
                        {
                            bRes = true;
                            break;
                        }
                    }
                }
            }
            return bRes;
        }
        #endregion





        /// <summary>
        /// Maps the selected page tab to its list view and returns null when no recognised tab is
        /// selected; every caller here checks for null.
        /// </summary>
        private ListView GetCurrentDisplayView()
        {
            if (this.tc_All.SelectedTab == this.tab_Scroll)
            {
                return this.lv_Scroll;
            }
            else if (this.tc_All.SelectedTab == this.tab_Manual)
            {
                return this.lv_Manual;
            }
            else if (this.tc_All.SelectedTab == this.tab_Pagethree)
            {
                return this.lv_Second;
            }
            return null;
        }

        /// <summary>
        /// Removes the ticked rows from the current page's list view.
        /// </summary>
        private void btnSubScrollItem_Click(object sender, EventArgs e)
        {
            ListView lv = this.GetCurrentDisplayView();
            DelDisplayItem(lv);
        }

        private void DelDisplayItem(ListView listView)//往scroll和manual的右边删除数据
        {
            // Only ticked rows are removed; a null or empty list view is left alone.
            if (listView != null && listView.Items.Count > 0)
            {
                foreach (ListViewItem item in listView.CheckedItems)
                {
                    listView.Items.Remove(item);
                }
            }
        }

        #region 按钮事件处理
        /// <summary>
        /// Global.Start and Global.End bracket the read with the clicked button. End sits in
        /// finally, so it runs even when the meter call or the parsing throws. Any exception
        /// message is shown as an error status instead of propagating.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.ReadDisplayList();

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
        /// For the selected page: show a reading status, then ask displayListClass to read that
        /// list through dlmsOper. On success the stored string is parsed and shown; on failure the
        /// DLMS layer's ErrorMessage is shown. With no recognised tab, nothing is read.
        /// </summary>
        private void ReadDisplayList()
        {
            if (this.tc_All.SelectedTab == tab_Scroll)
            {
                ShowStatusText(Const.S_Reading + tab_Scroll.Text + " list ");
                if (this.displayListClass.ReadScrollDisplayList(this.dlmsOper))
                {
                    ShowScrollDisplayList();
                    ShowStatusText(Const.S_Read + tab_Scroll.Text + " list " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + tab_Scroll.Text + " list " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            else if (this.tc_All.SelectedTab == tab_Manual)
            {
                ShowStatusText(Const.S_Reading + tab_Manual.Text + " list ");
                if (this.displayListClass.ReadStandardDisplayList(this.dlmsOper))
                {
                    ShowStandardDisplayList();
                    ShowStatusText(Const.S_Read + tab_Manual.Text + " list " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + tab_Manual.Text + " list " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            else if (this.tc_All.SelectedTab == tab_Pagethree)
            {
                ShowStatusText(Const.S_Reading + tab_Pagethree.Text + " list ");
                if (this.displayListClass.ReadSecondDisplayList(this.dlmsOper))
                {
                    ShowSecondDisplayList();
                    ShowStatusText(Const.S_Read + tab_Pagethree.Text + " list " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + tab_Pagethree.Text + " list " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Parses SecondDisplayList into lv_Second. A null parse result, from no data or a count
        /// that does not match the token count, leaves the view untouched.
        /// </summary>
        private void ShowSecondDisplayList()
        {
            List<DisplayOptions> dispList = this.ParseDisplayValue(this.displayListClass.SecondDisplayList);
            if (dispList != null)
            {
                this.ShowDisplayItem(dispList, this.lv_Second);
            }
        }

        /// <summary>
        /// Same as ShowSecondDisplayList for the scroll page: ScrollDisplayList into lv_Scroll.
        /// </summary>
        private void ShowScrollDisplayList()
        {
            List<DisplayOptions> dispList = this.ParseDisplayValue(this.displayListClass.ScrollDisplayList);
            if (dispList != null)
            {
                this.ShowDisplayItem(dispList, this.lv_Scroll);
            }
        }

        /// <summary>
        /// After Global.ReBackSeparatorValues the text is split on ';'. Token 0 is the item count
        /// in hex, followed by 12 tokens per item and exactly one more token after the records.
        /// Returns null for null input or a mismatched count; a non-hex count throws
        /// FormatException.
        /// </summary>
        internal List<DisplayOptions> ParseDisplayValue(object objDataValue)//解析scroll和manual数据
        {
            List<DisplayOptions> displayOptionList = null;
            if (objDataValue == null)
            {
                return null;
            }
            string displayValue = Global.ReBackSeparatorValues(Convert.ToString(objDataValue));
            string[] listValue = displayValue.Split(';');
            if (listValue.Length > 0)
            {
                displayOptionList = new List<DisplayOptions>();
                int num = Convert.ToInt32(listValue[0], 16);
                // Requires Length == 12 * num + 2. For example, num 0x02 needs 26 tokens; 25 or 27
                // tokens return null.
                if (((Convert.ToInt32(listValue.Length) - 1) != ((12 * num) + 1)))//因为list[0]为项目数目
                {
                    return null;
                }
                // i steps 1, 13, 25 and so on, so each pass reads tokens i to i+11 of one record.
                // Four tokens are joined into ID, and the next four map to DecimalBit,
                // AttributeID, UnitID and OBISLen. The last four form OBISCode as two pairs around
                // a '.': tokens "0A","10","00","00" give "0A10.0000".
                for (int i = 1; i < ((num * 12) + 1); i += 12)
                {
                    DisplayOptions displayOption = new DisplayOptions();
                    displayOption.ID = listValue[i] + listValue[i + 1] + listValue[i + 2] + listValue[i + 3];
                    displayOption.DecimalBit = listValue[i + 4];
                    displayOption.AttributeID = listValue[i + 5];
                    displayOption.UnitID = listValue[i + 6];
                    displayOption.OBISLen = listValue[i + 7];
                    displayOption.OBISCode = listValue[i + 8] + listValue[i + 9] + "." + listValue[i + 10] + listValue[i + 11];
                    displayOptionList.Add(displayOption);
                }
            }
            return displayOptionList;
        }

        /// <summary>
        /// Same as ShowSecondDisplayList for the manual page: StandardDisplayList into lv_Manual.
        /// </summary>
        private void ShowStandardDisplayList()
        {
            List<DisplayOptions> dispList = this.ParseDisplayValue(this.displayListClass.StandardDisplayList);
            if (dispList != null)
            {
                this.ShowDisplayItem(dispList, this.lv_Manual);
            }
        }

        /// <summary>
        /// Clears lv and adds one row per parsed record, each with a fresh DisplayOptions copying
        /// the parsed fields. Description is filled by GetDescription because the parsed record has
        /// none, so an ID unknown to the catalogue shows an empty description. Each row is added
        /// before FillListItem runs, so its number comes from a real position.
        /// </summary>
        private void ShowDisplayItem(List<DisplayOptions> scrolllist, ListView lv)
        {
            if (lv != null)
            {
                lv.Items.Clear();
                foreach (DisplayOptions tmp in scrolllist)
                {
                    DisplayOptions displayOption = new DisplayOptions();
                    displayOption.Description = GetDescription(tmp.ID);
                    displayOption.AttributeID = tmp.AttributeID;
                    displayOption.DecimalBit = tmp.DecimalBit;
                    displayOption.ID = tmp.ID;
                    displayOption.OBISCode = tmp.OBISCode;
                    displayOption.OBISLen = tmp.OBISLen;
                    displayOption.UnitID = tmp.UnitID;
                    ListViewItem item = new ListViewItem();
                    item.Tag = displayOption;//将里面内容都填进去
                    lv.Items.Add(item);
                    this.FillListItem(item);
                }
            }
        }

        /// <summary>
        /// Searches by ID, case-insensitively through ToUpper, in the common list, then the SP
        /// list, then the PP list; the first match wins. Both SP and PP are searched whatever
        /// meterSelected is. Returns an empty string when nothing matches.
        /// </summary>
        private string GetDescription(string dataIndex)//获取ID（也就是四个值）对应description
        {
            string desp = "";
            if (displayAllList != null)
            {
                foreach (DisplayOptions opt in displayAllList)
                {
                    if (opt.ID.ToUpper().CompareTo(dataIndex.ToUpper()) == 0)
                    {
                        return opt.Description;
                    }
                }
            }
            if (displaySpList != null)
            {
                foreach (DisplayOptions opt1 in displaySpList)
                {
                    if (opt1.ID.ToUpper().CompareTo(dataIndex.ToUpper()) == 0)
                    {
                        return opt1.Description;
                    }
                }
            }

            if (displayPpList != null)
            {
                foreach (DisplayOptions opt2 in displayPpList)
                {
                    if (opt2.ID.ToUpper().CompareTo(dataIndex.ToUpper()) == 0)
                    {
                        return opt2.Description;
                    }
                }
            }

            return desp;
        }

        /// <summary>
        /// Encodes the current page's rows into the matching displayListClass property, then asks
        /// displayListClass to write that list through dlmsOper and reports success or the DLMS
        /// error. The fill runs first so the property holds the rows as edited when the set call
        /// runs. Nothing happens when displayListClass is null.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (this.displayListClass != null)
            {
                if (this.tc_All.SelectedTab == tab_Scroll)
                {
                    this.FillScrollDisplayList();
                    if (this.displayListClass.SetScrollDisplayList(this.dlmsOper))
                    {
                        ShowStatusText(Const.S_Set + tab_Scroll.Text + " list " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Set + tab_Scroll.Text + " list " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                else if (this.tc_All.SelectedTab == tab_Manual)
                {
                    this.FillStandardDisplayList();
                    if (this.displayListClass.SetStandardDisplayList(this.dlmsOper))
                    {
                        ShowStatusText(Const.S_Set + tab_Manual.Text + " list " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Set + tab_Manual.Text + " list " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                else if (this.tc_All.SelectedTab == tab_Pagethree)
                {
                    this.FillSecondDisplayList();
                    if (this.displayListClass.SetSecondDisplayList(this.dlmsOper))
                    {
                        ShowStatusText(Const.S_Set + tab_Pagethree.Text + " list " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Set + tab_Pagethree.Text + " list " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
        }

         /// <summary>
         /// Turns decimal text into four uppercase hex digits plus ".0000", the reverse of
         /// GetOBisCodeDecemal for the first segment: "2576" gives "0A10.0000". int.Parse throws on
         /// non-numeric text, and values above 65535 give more than four digits.
         /// </summary>
         private string GetObisCodeHex(string code)
        {
            StringBuilder result = new StringBuilder();
            int nDecimal = int.Parse(code);
            string hexValue = nDecimal.ToString("X4");
            result.Append(hexValue);
            result.Append(".");
            result.Append("0000");
            return result.ToString();
        }

        /// <summary>
        /// Builds SecondDisplayList from lv_Second. It starts with the row count as two uppercase
        /// hex digits, then appends ID, DecimalBit, AttributeID, UnitID and OBISLen for each tagged
        /// row, followed by the OBIS code passed through Global.SplitDecimal. All parts are
        /// concatenated without separators. Example: 3 rows start the string with "03", 20 rows
        /// with "14".
        /// </summary>
        private void FillSecondDisplayList()
        {
            if (this.displayListClass != null)
            {
                StringBuilder result = new StringBuilder();
                result.Append(this.lv_Second.Items.Count.ToString("X2"));
                foreach (ListViewItem item in this.lv_Second.Items)
                {
                    if (item.Tag != null)
                    {
                        DisplayOptions opt = (DisplayOptions)item.Tag;
                        result.Append(opt.ID);
                        result.Append(opt.DecimalBit);
                        result.Append(opt.AttributeID);
                        result.Append(opt.UnitID);
                        result.Append(opt.OBISLen);
                        result.Append(Global.SplitDecimal(opt.OBISCode));
                    }
                }
                this.displayListClass.SecondDisplayList = result.ToString();
            }
        }

        /// <summary>
        /// Same encoding as FillSecondDisplayList, from lv_Scroll into ScrollDisplayList.
        /// </summary>
        private void FillScrollDisplayList()
        {
            if (this.displayListClass != null)
            {
                StringBuilder result = new StringBuilder();
                result.Append(this.lv_Scroll.Items.Count.ToString("X2"));
                foreach (ListViewItem item in this.lv_Scroll.Items)
                {
                    if (item.Tag != null)
                    {
                        DisplayOptions opt = (DisplayOptions)item.Tag;
                        result.Append(opt.ID);
                        result.Append(opt.DecimalBit);
                        result.Append(opt.AttributeID);
                        result.Append(opt.UnitID);
                        result.Append(opt.OBISLen);
                        result.Append(Global.SplitDecimal(opt.OBISCode));
                    }
                }
                this.displayListClass.ScrollDisplayList = result.ToString();
            }
        }

        /// <summary>
        /// Same encoding as FillSecondDisplayList, from lv_Manual into StandardDisplayList.
        /// </summary>
        private void FillStandardDisplayList()
        {
            if (this.displayListClass != null)
            {
                StringBuilder result = new StringBuilder();
                result.Append(this.lv_Manual.Items.Count.ToString("X2"));
                foreach (ListViewItem item in this.lv_Manual.Items)
                {
                    if (item.Tag != null)
                    {
                        DisplayOptions opt = (DisplayOptions)item.Tag;
                        result.Append(opt.ID);
                        result.Append(opt.DecimalBit);
                        result.Append(opt.AttributeID);
                        result.Append(opt.UnitID);
                        result.Append(opt.OBISLen);
                        result.Append(Global.SplitDecimal(opt.OBISCode));
                    }
                }
                this.displayListClass.StandardDisplayList = result.ToString();
            }
        }
        #endregion



        #region 右键上下移
        /// <summary>
        /// Moves the first selected row of the current page up by one; nothing happens for the top
        /// row or with no selection. BeginUpdate and EndUpdate, the latter in finally, hold off
        /// repainting during the remove and reinsert.
        /// </summary>
        private void menuUp_Click(object sender, EventArgs e)
        {
            ListView lv = GetCurrentDisplayView();
            if (lv != null)
            {
                lv.BeginUpdate();
                try
                {
                    if (lv.SelectedIndices.Count > 0)
                    {
                        int i = lv.SelectedIndices[0];
                        if (i > 0)
                        {
                            ListViewItem item = lv.Items[i];
                            // Removing the item and inserting it at i - 1 puts the same item
                            // object, Tag included, one place higher.
                            lv.Items.RemoveAt(i);
                            lv.Items.Insert(i - 1, item);
                        }
                    }
                }
                finally
                {
                    lv.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Mirror of menuUp_Click: moves the first selected row down by one unless it is already
        /// the last.
        /// </summary>
        private void menuDown_Click(object sender, EventArgs e)
        {
            ListView lv = GetCurrentDisplayView();
            if (lv != null)
            {
                lv.BeginUpdate();
                try
                {
                    if (lv.SelectedIndices.Count > 0)
                    {
                        int i = lv.SelectedIndices[0];
                        if (i < lv.Items.Count - 1)
                        {
                            ListViewItem item = lv.Items[i];
                            lv.Items.RemoveAt(i);
                            lv.Items.Insert(i + 1, item);
                        }
                    }

                }
                finally
                {
                    lv.EndUpdate();
                }
            }
        }
        #endregion

        /// <summary>
        /// The arrow buttons reuse the context-menu handlers, which ignore sender and act on the
        /// current page's list view.
        /// </summary>
        private void btn_Down_Click(object sender, EventArgs e)
        {
            this.menuDown_Click(sender, e);
        }

        private void btn_Up_Click(object sender, EventArgs e)
        {
            this.menuUp_Click(sender, e);
        }

        /// <summary>
        /// Shared DoubleClick handler for all three page lists, as wired in InitializeComponent.
        /// Opens the edit dialog preloaded with the selected row's DecimalBit and, on OK, stores
        /// the trimmed text as the new DecimalBit.
        /// </summary>
        private void lv_Scroll_DoubleClick(object sender, EventArgs e)  //修改decimalbit
        {
            if (sender is ListView)
            {
                ListView lv = sender as ListView;
                if (lv.SelectedItems.Count > 0)
                {
                    ListViewItem item = lv.SelectedItems[0];
                    DisplayOptions opt = (DisplayOptions)item.Tag;
                    TallenorDisplayEditForm editForm = new TallenorDisplayEditForm();
                    editForm.tb_DisplayCode.Text = opt.DecimalBit.ToString();
                    if (editForm.ShowDialog() == DialogResult.OK)
                    {
                        // Replacing the Tag with a new DisplayOptions leaves the old object
                        // untouched. This matters because rows added from the catalogue share
                        // their Tag object with the catalogue row.
                        DisplayOptions newOpt = new DisplayOptions();
                        newOpt.ID = opt.ID;
                        newOpt.AttributeID = opt.AttributeID;
                        newOpt.DecimalBit = editForm.tb_DisplayCode.Text.Trim();
                        newOpt.Description = opt.Description;
                        newOpt.OBISCode = opt.OBISCode;
                        newOpt.OBISLen = opt.OBISLen;
                        newOpt.UnitID = opt.UnitID;
                        item.Tag = newOpt;
                        FillListItem(item);
                    }
                }
            }
        }

        /// <summary>
        /// Ticks or unticks every row of the current page's list to match ck_All; other pages and
        /// the catalogue are left as they are.
        /// </summary>
        private void ck_All_CheckedChanged(object sender, EventArgs e)
        {
            if (this.tc_All.SelectedTab == tab_Scroll)
            {
                foreach (ListViewItem item in this.lv_Scroll.Items)
                {
                    item.Checked = ck_All.Checked;
                }
            }
            else if (this.tc_All.SelectedTab == tab_Manual)
            {
                foreach (ListViewItem item in this.lv_Manual.Items)
                {
                    item.Checked = ck_All.Checked;
                }
            }
            else if (this.tc_All.SelectedTab == tab_Pagethree)
            {
                foreach (ListViewItem item in this.lv_Second.Items)
                {
                    item.Checked = ck_All.Checked;
                }
            }
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// Disposes the designer's component container, which owns contextMenu1, before the base
        /// form disposes.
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
        /// The bottom panel holds the select-all box, the move buttons, and Read, Set and Exit. The
        /// item-list tab stacks the catalogue group above the page tabs. The three page list views
        /// share contextMenu1 and lv_Scroll_DoubleClick, and both radio buttons share
        /// radioButtonSP_CheckedChanged. radioButtonPP.Checked is set before its handler is
        /// attached, so no event fires during setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TallenorDisplayForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.ck_All = new System.Windows.Forms.CheckBox();
            this.btn_Down = new System.Windows.Forms.Button();
            this.btn_Up = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnAdd2ScollItems = new System.Windows.Forms.Button();
            this.btnSubScrollItem = new System.Windows.Forms.Button();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.contextMenu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuUp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDown = new System.Windows.Forms.ToolStripMenuItem();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tc_All = new System.Windows.Forms.TabControl();
            this.tab_Scroll = new System.Windows.Forms.TabPage();
            this.lv_Scroll = new System.Windows.Forms.ListView();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.tab_Manual = new System.Windows.Forms.TabPage();
            this.lv_Manual = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.tab_Pagethree = new System.Windows.Forms.TabPage();
            this.lv_Second = new System.Windows.Forms.ListView();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lv_AllDisplayList = new System.Windows.Forms.ListView();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tc_DisplayControl = new System.Windows.Forms.TabControl();
            this.tab_ItemList = new System.Windows.Forms.TabPage();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.radioButtonPP = new System.Windows.Forms.RadioButton();
            this.radioButtonSP = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.contextMenu1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tc_All.SuspendLayout();
            this.tab_Scroll.SuspendLayout();
            this.tab_Manual.SuspendLayout();
            this.tab_Pagethree.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tc_DisplayControl.SuspendLayout();
            this.tab_ItemList.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ck_All);
            this.panel1.Controls.Add(this.btn_Down);
            this.panel1.Controls.Add(this.btn_Up);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 5;
            // 
            // ck_All
            // 
            this.ck_All.AutoSize = true;
            this.ck_All.Location = new System.Drawing.Point(14, 13);
            this.ck_All.Name = "ck_All";
            this.ck_All.Size = new System.Drawing.Size(64, 20);
            this.ck_All.TabIndex = 9;
            this.ck_All.Text = "Sel All";
            this.ck_All.UseVisualStyleBackColor = true;
            this.ck_All.CheckedChanged += new System.EventHandler(this.ck_All_CheckedChanged);
            // 
            // btn_Down
            // 
            this.btn_Down.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Down.BackgroundImage")));
            this.btn_Down.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Down.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Down.Location = new System.Drawing.Point(87, 12);
            this.btn_Down.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Down.Name = "btn_Down";
            this.btn_Down.Size = new System.Drawing.Size(24, 22);
            this.btn_Down.TabIndex = 8;
            this.btn_Down.UseVisualStyleBackColor = true;
            this.btn_Down.Click += new System.EventHandler(this.btn_Down_Click);
            // 
            // btn_Up
            // 
            this.btn_Up.BackColor = System.Drawing.Color.Transparent;
            this.btn_Up.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Up.BackgroundImage")));
            this.btn_Up.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Up.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Up.Location = new System.Drawing.Point(118, 12);
            this.btn_Up.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Up.Name = "btn_Up";
            this.btn_Up.Size = new System.Drawing.Size(24, 22);
            this.btn_Up.TabIndex = 7;
            this.btn_Up.UseVisualStyleBackColor = false;
            this.btn_Up.Click += new System.EventHandler(this.btn_Up_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(398, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 4;
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(274, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 3;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(522, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 5;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnAdd2ScollItems);
            this.panel3.Controls.Add(this.btnSubScrollItem);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(614, 30);
            this.panel3.TabIndex = 0;
            // 
            // btnAdd2ScollItems
            // 
            this.btnAdd2ScollItems.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd2ScollItems.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd2ScollItems.Location = new System.Drawing.Point(459, 2);
            this.btnAdd2ScollItems.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAdd2ScollItems.Name = "btnAdd2ScollItems";
            this.btnAdd2ScollItems.Size = new System.Drawing.Size(67, 26);
            this.btnAdd2ScollItems.TabIndex = 6;
            this.btnAdd2ScollItems.Text = "Add";
            this.btnAdd2ScollItems.UseVisualStyleBackColor = true;
            this.btnAdd2ScollItems.Click += new System.EventHandler(this.btnAdd2ScollItems_Click);
            // 
            // btnSubScrollItem
            // 
            this.btnSubScrollItem.BackColor = System.Drawing.Color.Transparent;
            this.btnSubScrollItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSubScrollItem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubScrollItem.Location = new System.Drawing.Point(540, 2);
            this.btnSubScrollItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSubScrollItem.Name = "btnSubScrollItem";
            this.btnSubScrollItem.Size = new System.Drawing.Size(67, 26);
            this.btnSubScrollItem.TabIndex = 5;
            this.btnSubScrollItem.Text = "Del";
            this.btnSubScrollItem.UseVisualStyleBackColor = false;
            this.btnSubScrollItem.Click += new System.EventHandler(this.btnSubScrollItem_Click);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "DecimalBit";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 182;
            // 
            // contextMenu1
            // 
            this.contextMenu1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuUp,
            this.menuDown});
            this.contextMenu1.Name = "displayItemListUpDownMenu";
            this.contextMenu1.Size = new System.Drawing.Size(136, 48);
            // 
            // menuUp
            // 
            this.menuUp.Name = "menuUp";
            this.menuUp.Size = new System.Drawing.Size(135, 22);
            this.menuUp.Text = "Move up";
            this.menuUp.Click += new System.EventHandler(this.menuUp_Click);
            // 
            // menuDown
            // 
            this.menuDown.Name = "menuDown";
            this.menuDown.Size = new System.Drawing.Size(135, 22);
            this.menuDown.Text = "Move down";
            this.menuDown.Click += new System.EventHandler(this.menuDown_Click);
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(3, 236);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(614, 3);
            this.splitter2.TabIndex = 14;
            this.splitter2.TabStop = false;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Description";
            this.columnHeader2.Width = 323;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tc_All);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 239);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(614, 198);
            this.panel2.TabIndex = 15;
            // 
            // tc_All
            // 
            this.tc_All.Controls.Add(this.tab_Scroll);
            this.tc_All.Controls.Add(this.tab_Manual);
            this.tc_All.Controls.Add(this.tab_Pagethree);
            this.tc_All.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_All.Location = new System.Drawing.Point(0, 30);
            this.tc_All.Name = "tc_All";
            this.tc_All.SelectedIndex = 0;
            this.tc_All.Size = new System.Drawing.Size(614, 168);
            this.tc_All.TabIndex = 1;
            // 
            // tab_Scroll
            // 
            this.tab_Scroll.Controls.Add(this.lv_Scroll);
            this.tab_Scroll.Location = new System.Drawing.Point(4, 25);
            this.tab_Scroll.Name = "tab_Scroll";
            this.tab_Scroll.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Scroll.Size = new System.Drawing.Size(606, 139);
            this.tab_Scroll.TabIndex = 0;
            this.tab_Scroll.Text = "Page One";
            this.tab_Scroll.UseVisualStyleBackColor = true;
            // 
            // lv_Scroll
            // 
            this.lv_Scroll.CheckBoxes = true;
            this.lv_Scroll.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader18});
            this.lv_Scroll.ContextMenuStrip = this.contextMenu1;
            this.lv_Scroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Scroll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_Scroll.FullRowSelect = true;
            this.lv_Scroll.GridLines = true;
            this.lv_Scroll.HideSelection = false;
            this.lv_Scroll.Location = new System.Drawing.Point(3, 3);
            this.lv_Scroll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_Scroll.Name = "lv_Scroll";
            this.lv_Scroll.Size = new System.Drawing.Size(600, 133);
            this.lv_Scroll.TabIndex = 1;
            this.lv_Scroll.UseCompatibleStateImageBehavior = false;
            this.lv_Scroll.View = System.Windows.Forms.View.Details;
            this.lv_Scroll.DoubleClick += new System.EventHandler(this.lv_Scroll_DoubleClick);
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "NO.";
            this.columnHeader13.Width = 73;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Description";
            this.columnHeader14.Width = 318;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "DecimalBit";
            this.columnHeader18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader18.Width = 186;
            // 
            // tab_Manual
            // 
            this.tab_Manual.Controls.Add(this.lv_Manual);
            this.tab_Manual.Location = new System.Drawing.Point(4, 25);
            this.tab_Manual.Name = "tab_Manual";
            this.tab_Manual.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Manual.Size = new System.Drawing.Size(606, 139);
            this.tab_Manual.TabIndex = 1;
            this.tab_Manual.Text = "Page Two";
            this.tab_Manual.UseVisualStyleBackColor = true;
            // 
            // lv_Manual
            // 
            this.lv_Manual.CheckBoxes = true;
            this.lv_Manual.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader8,
            this.columnHeader12});
            this.lv_Manual.ContextMenuStrip = this.contextMenu1;
            this.lv_Manual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Manual.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_Manual.FullRowSelect = true;
            this.lv_Manual.GridLines = true;
            this.lv_Manual.HideSelection = false;
            this.lv_Manual.Location = new System.Drawing.Point(3, 3);
            this.lv_Manual.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_Manual.Name = "lv_Manual";
            this.lv_Manual.Size = new System.Drawing.Size(600, 133);
            this.lv_Manual.TabIndex = 1;
            this.lv_Manual.UseCompatibleStateImageBehavior = false;
            this.lv_Manual.View = System.Windows.Forms.View.Details;
            this.lv_Manual.DoubleClick += new System.EventHandler(this.lv_Scroll_DoubleClick);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "NO.";
            this.columnHeader4.Width = 74;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Description";
            this.columnHeader8.Width = 319;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "DecimalBit";
            this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader12.Width = 184;
            // 
            // tab_Pagethree
            // 
            this.tab_Pagethree.Controls.Add(this.lv_Second);
            this.tab_Pagethree.Location = new System.Drawing.Point(4, 25);
            this.tab_Pagethree.Name = "tab_Pagethree";
            this.tab_Pagethree.Size = new System.Drawing.Size(606, 139);
            this.tab_Pagethree.TabIndex = 2;
            this.tab_Pagethree.Text = "Page Three";
            this.tab_Pagethree.UseVisualStyleBackColor = true;
            // 
            // lv_Second
            // 
            this.lv_Second.CheckBoxes = true;
            this.lv_Second.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader24});
            this.lv_Second.ContextMenuStrip = this.contextMenu1;
            this.lv_Second.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Second.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_Second.FullRowSelect = true;
            this.lv_Second.GridLines = true;
            this.lv_Second.HideSelection = false;
            this.lv_Second.Location = new System.Drawing.Point(0, 0);
            this.lv_Second.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_Second.Name = "lv_Second";
            this.lv_Second.Size = new System.Drawing.Size(606, 139);
            this.lv_Second.TabIndex = 2;
            this.lv_Second.UseCompatibleStateImageBehavior = false;
            this.lv_Second.View = System.Windows.Forms.View.Details;
            this.lv_Second.DoubleClick += new System.EventHandler(this.lv_Scroll_DoubleClick);
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "NO.";
            this.columnHeader19.Width = 74;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Description";
            this.columnHeader20.Width = 324;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "DisplayCode";
            this.columnHeader24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader24.Width = 182;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "NO.";
            this.columnHeader1.Width = 79;
            // 
            // lv_AllDisplayList
            // 
            this.lv_AllDisplayList.AllowColumnReorder = true;
            this.lv_AllDisplayList.CheckBoxes = true;
            this.lv_AllDisplayList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lv_AllDisplayList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_AllDisplayList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_AllDisplayList.FullRowSelect = true;
            this.lv_AllDisplayList.GridLines = true;
            this.lv_AllDisplayList.Location = new System.Drawing.Point(3, 23);
            this.lv_AllDisplayList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_AllDisplayList.Name = "lv_AllDisplayList";
            this.lv_AllDisplayList.Size = new System.Drawing.Size(608, 205);
            this.lv_AllDisplayList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_AllDisplayList.TabIndex = 0;
            this.lv_AllDisplayList.UseCompatibleStateImageBehavior = false;
            this.lv_AllDisplayList.View = System.Windows.Forms.View.Details;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.tc_DisplayControl);
            this.tabPage1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(634, 456);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "Display Control";
            // 
            // tc_DisplayControl
            // 
            this.tc_DisplayControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tc_DisplayControl.Controls.Add(this.tab_ItemList);
            this.tc_DisplayControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_DisplayControl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tc_DisplayControl.ItemSize = new System.Drawing.Size(1, 1);
            this.tc_DisplayControl.Location = new System.Drawing.Point(3, 3);
            this.tc_DisplayControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tc_DisplayControl.Name = "tc_DisplayControl";
            this.tc_DisplayControl.SelectedIndex = 0;
            this.tc_DisplayControl.Size = new System.Drawing.Size(628, 450);
            this.tc_DisplayControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tc_DisplayControl.TabIndex = 11;
            // 
            // tab_ItemList
            // 
            this.tab_ItemList.AutoScroll = true;
            this.tab_ItemList.Controls.Add(this.groupBox19);
            this.tab_ItemList.Controls.Add(this.splitter2);
            this.tab_ItemList.Controls.Add(this.panel2);
            this.tab_ItemList.Location = new System.Drawing.Point(4, 5);
            this.tab_ItemList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tab_ItemList.Name = "tab_ItemList";
            this.tab_ItemList.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tab_ItemList.Size = new System.Drawing.Size(620, 441);
            this.tab_ItemList.TabIndex = 1;
            this.tab_ItemList.Text = "Display list";
            this.tab_ItemList.UseVisualStyleBackColor = true;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.radioButtonPP);
            this.groupBox19.Controls.Add(this.radioButtonSP);
            this.groupBox19.Controls.Add(this.lv_AllDisplayList);
            this.groupBox19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox19.Location = new System.Drawing.Point(3, 4);
            this.groupBox19.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Padding = new System.Windows.Forms.Padding(3, 8, 3, 4);
            this.groupBox19.Size = new System.Drawing.Size(614, 232);
            this.groupBox19.TabIndex = 3;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "All display items";
            // 
            // radioButtonPP
            // 
            this.radioButtonPP.AutoSize = true;
            this.radioButtonPP.Checked = true;
            this.radioButtonPP.Location = new System.Drawing.Point(260, -3);
            this.radioButtonPP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButtonPP.Name = "radioButtonPP";
            this.radioButtonPP.Size = new System.Drawing.Size(93, 20);
            this.radioButtonPP.TabIndex = 2;
            this.radioButtonPP.TabStop = true;
            this.radioButtonPP.Text = "Poly Phase";
            this.radioButtonPP.UseVisualStyleBackColor = true;
            this.radioButtonPP.Visible = false;
            this.radioButtonPP.CheckedChanged += new System.EventHandler(this.radioButtonSP_CheckedChanged);
            // 
            // radioButtonSP
            // 
            this.radioButtonSP.AutoSize = true;
            this.radioButtonSP.Location = new System.Drawing.Point(129, -3);
            this.radioButtonSP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButtonSP.Name = "radioButtonSP";
            this.radioButtonSP.Size = new System.Drawing.Size(103, 20);
            this.radioButtonSP.TabIndex = 1;
            this.radioButtonSP.Text = "Single Phase";
            this.radioButtonSP.UseVisualStyleBackColor = true;
            this.radioButtonSP.Visible = false;
            this.radioButtonSP.CheckedChanged += new System.EventHandler(this.radioButtonSP_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(642, 485);
            this.tabControl1.TabIndex = 4;
            // 
            // TallenorDisplayForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Name = "TallenorDisplayForm";
            this.Load += new System.EventHandler(this.TallenorDisplayForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.contextMenu1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tc_All.ResumeLayout(false);
            this.tab_Scroll.ResumeLayout(false);
            this.tab_Manual.ResumeLayout(false);
            this.tab_Pagethree.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tc_DisplayControl.ResumeLayout(false);
            this.tab_ItemList.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
