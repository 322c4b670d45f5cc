/*
 * Lets the user build three meter display lists (auto scroll, standard button list and secondary
 * button list) by picking items from a catalogue list, and shows lists already stored in a
 * DisplayListClass. The constructor loads the catalogue into three in-memory lists,
 * LoadAllDisplayList copies the common set plus one phase-specific set into lv_AllDisplayList, and
 * AddDisplayItem copies checked catalogue rows into whichever target list the radio buttons
 * select. Each row's Tag holds its DisplayOptions, which drives duplicate checks, descriptions and
 * renumbering. After any insert or removal the first column is renumbered 1..n so it always
 * matches row order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Forms.Configure;
using BLL;

namespace SmartSet.Forms.TUNA
{
    public partial class TunaDisplayListForm : DisplayListForm
    {
        /// <summary>
        /// Set only by the two-argument constructor; lv_AllDisplayList_ColumnClick reads and
        /// updates its column and order.
        /// </summary>
        protected Read.ListViewColumnSorter lvColumnSorterII;

        /// <summary>
        /// Catalogue entries shown for every meter type; all three lists are filled once by
        /// Global.LoadALLDisplayListItems in the constructor.
        /// </summary>
        private List<DisplayOptions> displayAllList = new List<DisplayOptions>();
        private List<DisplayOptions> displaySpList = new List<DisplayOptions>();
        private List<DisplayOptions> displayPpList = new List<DisplayOptions>();

        #region InitCustom
        public TunaDisplayListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs InitializeComponent after the base constructor so the designer settings here are
        /// applied over those of the base form.
        /// </summary>
        public TunaDisplayListForm(DLMSOperator dlmsoper, DisplayListClass displaylistclass)
            : base(dlmsoper, displaylistclass)
        {
            InitializeComponent();

            this.lvColumnSorterII = new Read.ListViewColumnSorter();
            this.lv_AllDisplayList.ListViewItemSorter = this.lvColumnSorterII;

            Global.LoadALLDisplayListItems(displayAllList, displaySpList, displayPpList);
        }

        private void TunaDisplayListForm_Load(object sender, EventArgs e)
        {
            // The message tab is dropped from the tab control on load, so this form shows only the
            // remaining tabs.
            this.tc_DisplayControl.TabPages.Remove(this.tab_Message);

            // Passes rb_Scroll as the sender to the inherited click handler, matching the designer
            // default in which auto scroll is the checked mode.
            this.radioButton3_Click(this.rb_Scroll, e);
        }

        #endregion

        #region DisplayItemsListView
        protected override void LoadAllDisplayList()
        {
            this.lv_AllDisplayList.Items.Clear();

            #region 加载通用项目
            if (displayAllList != null)
            {
                foreach (DisplayOptions item in displayAllList)
                {
                    FillListItem(this.lv_AllDisplayList, item);
                }
            }
            #endregion

            #region 加载单相/多相项目
            // A meterSelected of 0 appends displaySpList; any other value appends displayPpList,
            // so only one phase set ever follows the common items.
            if (this.meterSelected == 0)
            {
                if (displaySpList != null)
                {
                    foreach (DisplayOptions itemsp in displaySpList)
                    {
                        FillListItem(this.lv_AllDisplayList, itemsp);
                    }
                }
            }
            else
            {
                if (displayPpList != null)
                {
                    foreach (DisplayOptions itempp in displayPpList)
                    {
                        FillListItem(this.lv_AllDisplayList, itempp);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Does nothing when lv is null; the row's Tag keeps a reference to the given
        /// DisplayOptions, not a copy.
        /// </summary>
        private void FillListItem(ListView lv, DisplayOptions displayOptions)
        {
            if (lv != null)
            {
                ListViewItem lvItem = new ListViewItem();

                lvItem.Tag = displayOptions;

                // The row is added before its text is set because Index is only meaningful once it
                // belongs to the list: with two rows present, the new row gets Index 2 and text
                // "3".
                lv.Items.Add(lvItem);

                lvItem.Text = (lvItem.Index + 1).ToString();
                lvItem.SubItems.Add(displayOptions.Description);
                lvItem.SubItems.Add(displayOptions.OBISCode);
            }
        }
        #endregion

        #region Action

        /// <summary>
        /// Rows are inserted at index 0, so the newest item appears first: checking A then B in
        /// catalogue order leaves B above A. An item is skipped if its ID already exists in the
        /// target or the target has reached its limit.
        /// </summary>
        protected override void AddDisplayItem()
        {
            foreach (ListViewItem item in this.lv_AllDisplayList.Items)
            {
                if (item.Checked)
                {
                    ListViewItem objItem = new ListViewItem();
                    objItem.Tag = item.Tag;
                    // Called before the row is in any list, so Index is -1 and the text is briefly
                    // "0"; RefreshListViewItemText corrects it after insertion.
                    FillListItemII(objItem);

                    if (this.rb_Standard.Checked)
                    {
                        if (!ExistsDisplayItemII(this.lv_ManualScrollList, item) & lv_ManualScrollList.Items.Count < GetStandardListCount())
                        {
                            this.lv_ManualScrollList.Items.Insert(0, objItem);
                            RefreshListViewItemText(lv_ManualScrollList);
                        }
                    }
                    else
                    {
                        if (rb_Scroll.Checked)
                        {
                            if (!ExistsDisplayItemII(this.lv_AutomaticScrollList, item) && lv_AutomaticScrollList.Items.Count < GetAutoScrollListCount())
                            {
                                this.lv_AutomaticScrollList.Items.Insert(0, objItem);
                                RefreshListViewItemText(lv_AutomaticScrollList);
                            }
                        }
                        else if (rb_Second.Checked)
                        {
                            if (!ExistsDisplayItemII(this.lv_SecondManualScrollList, item) && lv_SecondManualScrollList.Items.Count < GetSecondListCount())
                            {
                                this.lv_SecondManualScrollList.Items.Insert(0, objItem);
                                RefreshListViewItemText(lv_SecondManualScrollList);
                            }
                        }
                    }
                }

                // Every catalogue row is unchecked after each pass, including rows that were
                // skipped as duplicates or over the limit.
                item.Checked = false;           
            }
        }

        /// <summary>
        /// Virtual so a derived form can change the capacity; AddDisplayItem stops adding to the
        /// secondary list once it holds this many rows.
        /// </summary>
        protected virtual int GetSecondListCount()
        {
            return 30;
        }

        protected virtual int GetAutoScrollListCount()
        {
            return 30;
        }

        protected virtual int GetStandardListCount()
        {
            return 30;
        }

        /// <summary>
        /// Rewrites column 0 as Index+1 for every row, so after an insert at the top of a three-row
        /// list the rows read 1, 2, 3, 4 again.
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

        /// <summary>
        /// Matches on DisplayOptions.ID using string.CompareTo; rows without a Tag are ignored, and
        /// a null list, item or Tag yields false.
        /// </summary>
        private bool ExistsDisplayItemII(ListView lv, ListViewItem compareItem)
        {
            bool bValue = false;

            if (lv != null && compareItem != null && compareItem.Tag != null)
            {
                DisplayOptions displayIndexSelected = (DisplayOptions)compareItem.Tag;

                foreach (ListViewItem item in lv.Items)
                {
                    if (item.Tag != null)
                    {
                        DisplayOptions displayIndex = (DisplayOptions)item.Tag;

                        if (displayIndexSelected.ID.CompareTo(displayIndex.ID) == 0)
                        {
                            bValue = true;
                            break;
                        }
                    }
                }
            }

            return bValue;
        }
        #endregion

        #region Show

        /// <summary>
        /// Clears all subitems and rebuilds the number, description and OBIS code columns from the
        /// Tag; a null item or Tag leaves the row untouched.
        /// </summary>
        private void FillListItemII(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                DisplayOptions displayIndex = (DisplayOptions)item.Tag;

                #region AlignItem
                item.SubItems.Clear();
                item.Text = (item.Index + 1).ToString();
                item.SubItems.Add(displayIndex.Description);
                item.SubItems.Add(displayIndex.OBISCode);
                #endregion
            }
        }

        protected override void ShowStandardDisplayList()
        {
            // ParseDisplayValue comes from the base form; when it returns null the list view is
            // left as it was rather than cleared.
            List<DisplayOptions> standardlist = ParseDisplayValue(displayListClass.StandardDisplayList);

            if (standardlist != null)
            {
                ShowDisplayItemII(standardlist, this.lv_ManualScrollList);
            }
        }

        protected override void ShowScrollDisplayList()
        {
            List<DisplayOptions> scrolllist = ParseDisplayValue(displayListClass.ScrollDisplayList);

            if (scrolllist != null)
            {
                ShowDisplayItemII(scrolllist, this.lv_AutomaticScrollList);
            }
        }

        protected override void ShowSecondDisplayList()
        {
            List<DisplayOptions> secondlist = ParseDisplayValue(displayListClass.SecondDisplayList);

            if (secondlist != null)
            {
                ShowDisplayItemII(secondlist, this.lv_SecondManualScrollList);
            }
        }

        /// <summary>
        /// Clears lv and rebuilds it from the parsed options, each row being added before
        /// FillListItemII so its number comes from a valid Index.
        /// </summary>
        private void ShowDisplayItemII(List<DisplayOptions> scrolllist, ListView lv)
        {
            if (lv != null)
            {
                lv.Items.Clear();
                foreach (DisplayOptions item in scrolllist)
                {
                    DisplayOptions temp = new DisplayOptions();
                    // The description is taken from the loaded catalogue rather than from the
                    // parsed value, and the remaining fields are copied into a new DisplayOptions.
                    temp.Description = GetDescription(item.ID);
                    temp.AttributeID = item.AttributeID;
                    temp.DecimalBit = item.DecimalBit;
                    temp.ID = item.ID;
                    temp.OBISCode = item.OBISCode;
                    temp.OBISLen = item.OBISLen;
                    temp.UnitID = item.UnitID;

                    ListViewItem objItem = new ListViewItem();
                    objItem.Tag = temp;
                    lv.Items.Add(objItem);
                    FillListItemII(objItem);
                }
            }        
        }

        /// <summary>
        /// Looks up an ID case-insensitively, for example "0a" matches "0A", searching the common
        /// list, then the single-phase list, then the polyphase list regardless of meterSelected.
        /// The first match wins and an unknown ID gives an empty string.
        /// </summary>
        private string GetDescription(string dataIndex)
        {
            string strReturn = "";

            #region displayAllList
            if (displayAllList != null)
            {
                foreach (DisplayOptions item in displayAllList)
                {
                    if (item.ID.ToUpper().CompareTo(dataIndex.ToUpper()) == 0)
                    {
                        return item.Description;
                    }
                }
            }
            #endregion

            #region displaySpList
            if (displaySpList != null)
            {
                foreach (DisplayOptions item in displaySpList)
                {
                    if (item.ID.ToUpper().CompareTo(dataIndex.ToUpper()) == 0)
                    {
                        return item.Description;
                    }
                }
            }
            #endregion

            #region displayPpList
            if (displayPpList != null)
            {
                foreach (DisplayOptions item in displayPpList)
                {
                    if (item.ID.ToUpper().CompareTo(dataIndex.ToUpper()) == 0)
                    {
                        return item.Description;
                    }
                }
            }
            #endregion

            return strReturn;
        }

        /// <summary>
        /// These overrides give the base form access to the three target lists defined in this
        /// form's designer code.
        /// </summary>
        protected override ListView GetManualScrollListView()
        {
            return this.lv_ManualScrollList;
        }

        protected override ListView GetAutomaticScrollListView()
        {
            return this.lv_AutomaticScrollList;
        }

        protected override ListView GetSecondManualScrollListView()
        {
            return this.lv_SecondManualScrollList;
        }

        private void lv_AllDisplayList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the current sort column flips between ascending and descending; clicking
            // another column sorts it ascending.
            if (e.Column == this.lvColumnSorterII.SortColumn)
            {
                if (this.lvColumnSorterII.Order == SortOrder.Ascending)
                {
                    this.lvColumnSorterII.Order = SortOrder.Descending;
                }
                else
                {
                    this.lvColumnSorterII.Order = SortOrder.Ascending;
                }
            }
            else
            {
                this.lvColumnSorterII.SortColumn = e.Column;
                this.lvColumnSorterII.Order = SortOrder.Ascending;
            }

            this.lv_AllDisplayList.Sort();
        }

        /// <summary>
        /// Removes the selected rows from the list chosen by the radio buttons, then renumbers what
        /// remains; nothing happens when no mode is checked or the list is empty.
        /// </summary>
        protected override void RemoveDisplayItem()
        {
            ListView listView = GetSelectedListView();

            if (listView != null && listView.Items.Count > 0)
            {
                foreach (ListViewItem item in listView.SelectedItems)
                {
                    listView.Items.Remove(item);
                }

                RefreshListViewItemText(listView);
            }
        }

        /// <summary>
        /// The radio buttons are checked in the order standard, scroll, secondary, and null is
        /// returned if none is checked.
        /// </summary>
        protected override ListView GetSelectedListView()
        {
            if (this.rb_Standard.Checked)
            {
                return lv_ManualScrollList;
            }
            else if (rb_Scroll.Checked)
            {
                return lv_AutomaticScrollList;
            }
            else if (rb_Second.Checked)
            {
                return lv_SecondManualScrollList;
            }

            return null;
        }

        /// <summary>
        /// Inherited hook that here only renumbers the given list.
        /// </summary>
        protected override void DoSomeThings(ListView listView)
        {
            RefreshListViewItemText(listView);
        }
        #endregion
    }
}
