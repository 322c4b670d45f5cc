/*
 * Lets the user build the capture-object list from a spreadsheet of candidates: on load the left
 * list is filled from an .xls file chosen by meter type and OBIS, the boxes checked last time are
 * restored from an INI file, and the checked rows are copied to the right list. The buttons then
 * replace, append to or prune the right list, while Save writes the left list's checked positions
 * back to the INI file. Each right-list row holds a fresh ListViewItem whose Tag refers to the
 * same detail object as its left-list source. Export writes the right list into the shared result
 * XML.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common;
using System.Data;
using System.IO;
using SmartSet.Forms.Opal;


namespace SmartSet.Forms.Camel
{

    /// <summary>
    /// 捕获对象配置窗体(两列表)
    /// </summary>
    public partial class CamelDisplayListForm3 : CamelDisplayListForm2
    {
        /// <summary>
        /// Key for both the spreadsheet file name and the INI entry; the parameterless constructor
        /// leaves it as an empty string.
        /// </summary>
        private string obis = "";
        /// <summary>
        /// Read by the Load handler and written by Save, both under section "FormInitParam" with
        /// key "SelectIndex_" plus the OBIS.
        /// </summary>
        private BLL.IniFile inifile = new BLL.IniFile(Global.ConfigIniFilePath);

        #region 构造函数
        public CamelDisplayListForm3()
            :base()
        {            
            InitializeComponent();
        }

        public CamelDisplayListForm3(BLL.DLMSOperator dlmsoper, CamelDisplayListClass2 _camelDisplayListClass)
            : base(dlmsoper,_camelDisplayListClass)
        {
            InitializeComponent();
            // Must be set before Load fires, because the Load handler builds the file path and INI
            // key from it.
            obis = _camelDisplayListClass.oBis;
        }
        #endregion

        /// <summary>
        /// Sets every left-list item to match the checkbox; the right list is not touched.
        /// </summary>
        private void cb_CheckAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lv_AllCaptureObjects.Items)
            {
                item.Checked = cb_CheckAll.Checked;
            }
        }

        /// <summary>
        /// Replaces the whole right list with copies of the checked left items, in left-list order.
        /// New items are made because a ListViewItem cannot sit in two ListViews at once, and the
        /// copies start unchecked.
        /// </summary>
        private void bt_SelectToRight_Click(object sender, EventArgs e)
        {
            lv_CaptureObjects.Items.Clear();
            foreach (ListViewItem item in lv_AllCaptureObjects.Items)
            {
                if (item.Checked)
                {
                    ListViewItem new_item = new ListViewItem();
                    new_item.Tag = item.Tag;
                    new_item.Name = item.Name;
                    this.lv_CaptureObjects.Items.Add(new_item);

                    FillListItem(new_item);
                }
                
            }
        }

        /// <summary>
        /// Stores the positions of checked left items, e.g. items 0, 3 and 5 checked gives
        /// "0;3;5;". The right list's contents are not saved.
        /// </summary>
        private void bt_Save_Click(object sender, EventArgs e)
        {
            string selectionIndex = "";
            for(int i = 0;i < lv_AllCaptureObjects.Items.Count;i++)
            {
                if(lv_AllCaptureObjects.Items[i].Checked)
                {
                    selectionIndex +=  i.ToString() + ";";
                }
            }
            inifile.WriteString("FormInitParam", "SelectIndex_" + obis, selectionIndex);
        }

        private void CamelDisplayListForm3_Load(object sender, EventArgs e)
        {
            string configureFile = "";
            // Any meter type other than CT reads from the WC folder.
            if (Global.CamelMeterType == EN_CamelMeterType.CT)
            {
                configureFile = AppDomain.CurrentDomain.BaseDirectory + "Configure\\CT\\" + obis + "_CaptureObjectList.xls";
            }
            else
            {
                configureFile = AppDomain.CurrentDomain.BaseDirectory + "Configure\\WC\\" + obis + "_CaptureObjectList.xls";
            }
            // A missing file ends the handler here, so the lists stay empty, no saved checks are
            // restored and btn_Set visibility is left unchanged.
            if (!File.Exists(configureFile))
            {
                MessageBox.Show("File lost: " + configureFile);
                return;
            }

            lv_CaptureObjects.Items.Clear();

            DataTable dt = NPOIExportExcel.ReadExcel(configureFile);
            // Starts at row 1, so row 0 of the table is never loaded; left-list item k therefore
            // comes from table row k+1. Columns 1 to 5 are read as OBIS, class ID, attribute,
            // date-time flag and description; column 0 is not used.
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                CaptureObjDetailOfDefineComboxTime cdlc = new CaptureObjDetailOfDefineComboxTime();
                cdlc.Obis = Common.Common.OBISCode2Hex(dt.Rows[i][1].ToString());
                cdlc.ObisCode = dt.Rows[i][1].ToString();
                cdlc.ClassId = dt.Rows[i][2].ToString();
                cdlc.AttributeId = dt.Rows[i][3].ToString();
                cdlc.display_date_time = dt.Rows[i][4].ToString();
                cdlc.Description = dt.Rows[i][5].ToString();
                ListViewItem item = new ListViewItem();
                item.Tag = cdlc;
                this.lv_AllCaptureObjects.Items.Add(item);

                // FillListItem builds the visible cells from the Tag, so the Tag must be set
                // before this call.
                FillListItem(item);
            }

            // Saved indices are row positions in the left list, which follow the spreadsheet's row
            // order. If rows are added or removed from the file, the saved numbers check different
            // objects. Each index must parse as an integer; indices outside the item count are skipped.
            string[] allIndex = inifile.ReadString("FormInitParam", "SelectIndex_" + obis, "").Split(new char[]{';'},StringSplitOptions.RemoveEmptyEntries);
            foreach(string index in allIndex)
            {
                int itemIndex = Convert.ToInt32(index);
                if (itemIndex >= 0 && itemIndex < lv_AllCaptureObjects.Items.Count)
                {
                    lv_AllCaptureObjects.Items[itemIndex].Checked = true;
                }
            }
            // Called directly with null arguments to rebuild the right list from the restored
            // checks; the handler does not use its arguments.
            bt_SelectToRight_Click(null, null);

            // Read and View modes hide btn_Set, Set mode shows it, and any other mode leaves it as
            // it was.
            switch (showType)
            {
                case EN_ShowType.ST_Read: //只读
                case EN_ShowType.ST_View: //查询
                    this.btn_Set.Visible = false;
                    break;
                case EN_ShowType.ST_Set:
                    this.btn_Set.Visible = true;
                    break;
                

            }
        }

        /// <summary>
        /// 删除右侧选中的节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_remove_Click(object sender, EventArgs e)
        {
            // A row that is checked in the right list is dropped; unchecked rows are kept in their
            // current order.
            List<ListViewItem> allItemsExceptSelected = new List<ListViewItem>();
            foreach (ListViewItem item in lv_CaptureObjects.Items)
            {
                if (!item.Checked)
                {
                    //这种创建方式为了取消原来的选中状态，并且赋值tag
                    //否则删除重新插入时，会导致右边列表中，某些多个条目处于checked状态
                    ListViewItem new_item = new ListViewItem();
                    new_item.Tag = item.Tag;
                    new_item.Name = item.Name;
                    allItemsExceptSelected.Add(new_item);
                }
            }
            this.lv_CaptureObjects.Items.Clear();
            foreach (ListViewItem item in allItemsExceptSelected)
            {
                // Each kept row is copied a second time and redrawn with FillListItem, so the
                // rebuilt list starts fully unchecked.
                ListViewItem new_item = new ListViewItem();
                new_item.Tag = item.Tag;
                new_item.Name = item.Name;
                this.lv_CaptureObjects.Items.Add(new_item);
                FillListItem(new_item);
            }
        }

        /// <summary>
        /// 插入右侧选中的项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_InsertToRight_Click(object sender, EventArgs e)
        {
            // Unlike ">>>", this keeps the rows already on the right and appends only checked left
            // items that isExist does not find.
            int insertedItemCount = 0;
            foreach (ListViewItem item in lv_AllCaptureObjects.Items)
            {
                if (item.Checked)
                {
                    insertedItemCount++;
                    ListViewItem new_item = new ListViewItem();
                    new_item.Tag = item.Tag;
                    new_item.Name = item.Name;
                    if (!isExist(new_item))
                    {
                        this.lv_CaptureObjects.Items.Add(new_item);
                        FillListItem(new_item);
                    }
                }
            }
        }

        /// <summary>
        /// Treats two rows as the same object when OBIS text, class ID, attribute and date-time
        /// flag all match as strings; the description is ignored. Every Tag in the right list must
        /// be a CaptureObjDetailOfDefineComboxTime, or the cast throws.
        /// </summary>
        private bool isExist(ListViewItem item)
        {
            CaptureObjDetailOfDefineComboxTime cdlc_ref = (CaptureObjDetailOfDefineComboxTime)item.Tag;

            foreach (object tmpitem in lv_CaptureObjects.Items)
            {
                ListViewItem tmpitem2 = (ListViewItem)tmpitem;
                CaptureObjDetailOfDefineComboxTime cdlc = (CaptureObjDetailOfDefineComboxTime)tmpitem2.Tag;
                if (cdlc.ObisCode == cdlc_ref.ObisCode
                    && cdlc.ClassId == cdlc_ref.ClassId
                    && cdlc.AttributeId == cdlc_ref.AttributeId
                    && cdlc.display_date_time == cdlc_ref.display_date_time)
                {
                    return true;
                }
            }
            return false;
        }

        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            switch (message)
            {
                case MultiBatchFormMessage.Read:
                {
                    base.ReciveMessage(MultiBatchFormMessage.Read);
                    break;
                }

                case MultiBatchFormMessage.Export:
                {
                    // Builds one "Data" element whose Count is the right-list row count, with one
                    // "Item" child per row.
                    System.Xml.XmlElement elementCaptureObjectCfgBigTitle = SmartSet.Common.Forms.BasicForm.ResultXml.CreateElement("Data");
                    elementCaptureObjectCfgBigTitle.SetAttribute("Count", lv_CaptureObjects.Items.Count.ToString());
                    foreach(ListViewItem item in lv_CaptureObjects.Items)
                    {
                        System.Xml.XmlElement element = SmartSet.Common.Forms.BasicForm.ResultXml.CreateElement("Item");
                        // Sub-items 1 to 5 are read as OBIS, class ID, attribute, date-time flag
                        // and name, so these positions must match how FillListItem lays out a row.
                        element.SetAttribute("Name", item.SubItems[5].Text);
                        element.SetAttribute("OBIS", item.SubItems[1].Text);
                        element.SetAttribute("ClassID", item.SubItems[2].Text);
                        element.SetAttribute("Attribute", item.SubItems[3].Text);
                        element.SetAttribute("DisplayDateTime", item.SubItems[4].Text);
                        elementCaptureObjectCfgBigTitle.AppendChild(element);
                    }
                    // The element is added to this form's ResultElement, in the document held by
                    // BasicForm.ResultXml that created it.
                    this.ResultElement.AppendChild(elementCaptureObjectCfgBigTitle);
                    break;
                }

                // Read and Load are passed on to the base form unchanged.
                case MultiBatchFormMessage.Load:
                {
                    base.ReciveMessage(MultiBatchFormMessage.Load);
                    break;
                }
                
                case MultiBatchFormMessage.Set:
                {
                    break;
                }
                case MultiBatchFormMessage.Import:
                {
                    break;
                }

            }
        }
    }
}
