/*
 * Edits a list of Melsazo.DLMS.object_definition records, each shown as one ListView row whose Tag
 * holds the record itself. The Add and Modify buttons build a record from the entry fields through
 * Get_object_definition and draw it with FillListItem. Delete removes the selected rows and
 * rebuilds the rest so the numbering stays continuous. The List_object_definition property moves
 * data in and out: reading it collects the Tags of the rows, and writing it redraws every row. The
 * restriction type combo decides whether the date pickers or the entry boxes can be edited.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SmartSet.SelfControl
{
    public partial class CtrObject_definition : UserControl
    {
        /// <summary>
        /// Optional extra pickers; the constructor passes them to Global.SetLastWeek only when both
        /// are non-null.
        /// </summary>
        DateTimePicker dtp_from;
        DateTimePicker dtp_to;
        /// <summary>
        /// This is only a cache. The getter overwrites it from the rows every time, so the ListView
        /// holds the real state.
        /// </summary>
        private List<Melsazo.DLMS.object_definition> list_object_definition;

        /// <summary>
        /// Reading the property rebuilds the list from the row Tags in display order and returns
        /// null when there are no rows, not an empty list. Writing it replaces every row, so
        /// assigning the value you just read redraws the same records renumbered from 1.
        /// </summary>
        public List<Melsazo.DLMS.object_definition> List_object_definition
        {
            get
            {
                Get_list_object_definition();
                return list_object_definition;
            }
            set
            {
                list_object_definition = value;
                Set_list_object_definition();
            }
        }

        /// <summary>
        /// 获取list_object_definition
        /// </summary>
        private void Get_list_object_definition()
        {
            // An empty ListView yields null. Callers must check for null rather than for Count ==
            // 0.
            if (lvList.Items == null || lvList.Items.Count == 0)
            {
                list_object_definition = null;
                return;
            }

            list_object_definition = new List<Melsazo.DLMS.object_definition>();

            foreach (ListViewItem item in lvList.Items)
            {
                // Each Tag was set by FillListItem to the record drawn in that row, so the cast
                // gets back the original object, not a copy.
                list_object_definition.Add((Melsazo.DLMS.object_definition)item.Tag);
            }

        }

        /// <summary>
        /// 设置list_object_definition
        /// </summary>
        private void Set_list_object_definition()
        {
            // The rows are cleared before the null check, so assigning null or an empty list
            // leaves the view empty.
            lvList.Items.Clear();

            if (list_object_definition == null || list_object_definition.Count == 0)
            {
                return;
            }

            foreach (var item in list_object_definition)
            {
                // The row is added before FillListItem runs because FillListItem numbers a new row
                // with the current Items.Count. With two rows already present, adding a third
                // makes Count 3, so it shows "3".
                ListViewItem lItem = new ListViewItem();
                lvList.Items.Add(lItem);
                FillListItem(lItem, item);
            }
        }

        private EN_ShowType showType = EN_ShowType.ST_All;
        /// <summary>
        /// Only ST_All shows the edit panel with its fields and buttons. Every other value hides it
        /// and leaves just the list.
        /// </summary>
        public EN_ShowType ShowType
        {
            get { return this.showType; }
            set
            {
                showType = value;
                switch (this.showType)
                {
                    case EN_ShowType.ST_All:
                        {
                            pnlSetDetail.Visible = true;
                            break;
                        }
                    default:
                        {
                            pnlSetDetail.Visible = false;
                            break;
                        }
                }
            }
        }

        #region Initialize 初始化本窗体

        /// <summary>
        /// The constructor picks the date format from Global.calendar and presets the range to the
        /// last week. It then sets the from time to 00:00:00 and the to time to 23:59:59, so both
        /// whole days of the range are covered.
        /// </summary>
        public CtrObject_definition()
        {
            InitializeComponent();

            //设置DateTimePicker
            if (Global.calendar == (int)Melsazo.DLMS.CALENDAR.PERSIAN)
            {
                fdp_from.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.YearMonthDay_2;
                fdp_to.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.YearMonthDay_2;
            }
            else
            {
                fdp_from.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.YearMonthDay_1;
                fdp_to.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.YearMonthDay_1;
            }

            if (dtp_from != null && dtp_to != null)
            {
                Global.SetLastWeek(fdp_from, fdp_to, dtp_from, dtp_to);
                dtp_TimeFrom.Value = new DateTime(fdp_from.SelectedDateTime.Year, fdp_from.SelectedDateTime.Month, fdp_from.SelectedDateTime.Day, 0, 0, 0);
                dtp_TimeTo.Value = new DateTime(fdp_to.SelectedDateTime.Year, fdp_to.SelectedDateTime.Month, fdp_to.SelectedDateTime.Day, 23, 59, 59);
            }
            else
            {
                Global.SetLastWeek(fdp_from, fdp_to);
                dtp_TimeFrom.Value = new DateTime(fdp_from.SelectedDateTime.Year, fdp_from.SelectedDateTime.Month, fdp_from.SelectedDateTime.Day, 0, 0, 0);
                dtp_TimeTo.Value = new DateTime(fdp_to.SelectedDateTime.Year, fdp_to.SelectedDateTime.Month, fdp_to.SelectedDateTime.Day, 23, 59, 59);
            }
        }
        #endregion

        #region Private Functions 通用的操作函数

        /// <summary>
        /// 根据传入的object_definition类型的对象做相应的更新或添加项目操作
        /// </summary>
        /// <param name="item">要生成关联到的ListViewItem对象</param>
        /// <param name="info">要关联的object_definition类型对象</param>
        /// <param name="isModify">是否修改已有的项目，缺省值为false(如果传入true，则仅修改指定的Item的Text及SubItem值，不清除图标图片的相关设置)</param>
        private void FillListItem(ListViewItem item, Melsazo.DLMS.object_definition info, bool isModify = false)
        {
            // A null row is ignored silently.
            if (item == null)
            {
                return;
            }

            // When modifying, the row's existing number is read before the sub-items are cleared
            // and written back afterwards, so the edited row keeps its position label. A new row
            // instead takes the ListView count, which already includes itself.
            if (isModify)
            {
                string strIndex = item.SubItems[0].Text;
                item.SubItems.Clear();
                item.Tag = info;
                item.Text = strIndex;
            }
            else
            {
                item.SubItems.Clear();
                item.Tag = info;
                item.Text = lvList.Items.Count.ToString();
            }

            string restriction_type = "";
            string restriction_value = "";
            // Type 1 parses the stored from/to date strings back into CustomDateTime for display,
            // and type 2 prints the two entry numbers. Any other type leaves both columns empty.
            // If restriction_value is not the class that matches the type, the cast throws
            // InvalidCastException.
            switch (info.restriction.restriction_type)
            {
                case 0x00: restriction_type = "(0) none"; restriction_value = ""; break;
                case 0x01:
                    {
                        restriction_type = "(1) restriction by date";

                        Melsazo.DLMS.restriction_by_date restriction_by_date = (Melsazo.DLMS.restriction_by_date)info.restriction.restriction_value;
                        Melsazo.DLMS.CustomDateTime from_date = Melsazo.DLMS.CustomDateTime.Parse(restriction_by_date.from_date);
                        Melsazo.DLMS.CustomDateTime to_date = Melsazo.DLMS.CustomDateTime.Parse(restriction_by_date.to_date);
                        restriction_value = String.Format("from_date:{0};to_date:{1}", Global.CustomDateTimeToDateTimeFormatString(from_date), Global.CustomDateTimeToDateTimeFormatString(to_date));
                    }
                    break;
                case 0x02:
                    {
                        restriction_type = "(2) restriction by entry";

                        Melsazo.DLMS.restriction_by_entry restriction_by_entry = (Melsazo.DLMS.restriction_by_entry)info.restriction.restriction_value;
                        restriction_value = String.Format("from_entry:{0};to_entry:{1}", restriction_by_entry.from_entry, restriction_by_entry.to_entry);
                    }
                    break;
                default: break;
            }

            // The sub-items must be added in the same order as the columns after "No.". The
            // logical name is stored as hex and turned back into OBIS text for display.
            item.SubItems.Add(info.class_id.ToString());
            item.SubItems.Add(SmartSet.Common.Common.Hex2OBISCode(info.logical_name));
            item.SubItems.Add(info.attribute_index.ToString());
            item.SubItems.Add(info.data_index.ToString());
            item.SubItems.Add(restriction_type);
            item.SubItems.Add(restriction_value);
        }

        /// <summary>
        /// 判断输入的数据是否合法
        /// </summary>
        /// <returns>true-输入的数据合法。false-输入的数据非法</returns>
        private bool CheckValid()
        {
            // Returns true unconditionally; both Add and Modify call it before they read any
            // field.
            return true;
        }
        #endregion

        #region Private Events 控件相关的出来事件
        private void btnAdd_Click(object sender, EventArgs e)
        {
            //检查输入的内容是否合法
            if (CheckValid() == false) { return; }

            Melsazo.DLMS.object_definition info = Get_object_definition();

            //创建item
            ListViewItem item = new ListViewItem();
            // A new row goes at the end of the list and is numbered with the new count.
            lvList.Items.Add(item);

            FillListItem(item, info);
        }

        /// <summary>
        /// Builds a new record from the entry fields. Convert throws FormatException on empty or
        /// non-numeric text and OverflowException when a value is out of range. For example,
        /// class_id "70000" exceeds UInt16, and attribute_index must fit SByte (-128 to 127).
        /// </summary>
        private Melsazo.DLMS.object_definition Get_object_definition()
        {
            Melsazo.DLMS.object_definition object_definition = new Melsazo.DLMS.object_definition();

            object_definition.class_id = Convert.ToUInt16(txclass_id.Text);
            object_definition.logical_name = SmartSet.Common.Common.OBISCode2Hex(txlogical_name.Text);
            object_definition.attribute_index = Convert.ToSByte(txattribute_index.Text);
            object_definition.data_index = Convert.ToUInt16(txdata_index.Text);

            Melsazo.DLMS.restriction_element restriction_element = new Melsazo.DLMS.restriction_element();
            // The combo items are listed in code order 0, 1, 2, so SelectedIndex doubles as the
            // restriction code. With nothing selected, -1 cast to byte in the default unchecked
            // context gives 255, which falls to the default case with a null value.
            restriction_element.restriction_type = (byte)cbrestriction_type.SelectedIndex;
            switch (restriction_element.restriction_type)
            {
                case 0x00:
                    {
                        restriction_element.restriction_value = null;
                    }
                    break;
                case 0x01:
                    {
                        Melsazo.DLMS.restriction_by_date restriction_by_date = new Melsazo.DLMS.restriction_by_date();
                        // The date comes from the FA date picker and the time from its separate
                        // time picker. The two are combined into a CustomDateTime and stored as a
                        // string, which FillListItem later parses back.
                        Melsazo.DLMS.CustomDateTime from_dtb = new Melsazo.DLMS.CustomDateTime(fdp_from.SelectedDateTime.Year.ToString(), fdp_from.SelectedDateTime.Month.ToString(), fdp_from.SelectedDateTime.Day.ToString(), "FF", dtp_TimeFrom.Value.Hour.ToString(), dtp_TimeFrom.Value.Minute.ToString(), dtp_TimeFrom.Value.Second.ToString());
                        restriction_by_date.from_date = from_dtb.ToString();
                        Melsazo.DLMS.CustomDateTime to_dtb = new Melsazo.DLMS.CustomDateTime(fdp_to.SelectedDateTime.Year.ToString(), fdp_to.SelectedDateTime.Month.ToString(), fdp_to.SelectedDateTime.Day.ToString(), "FF", dtp_TimeTo.Value.Hour.ToString(), dtp_TimeTo.Value.Minute.ToString(), dtp_TimeTo.Value.Second.ToString());
                        restriction_by_date.to_date = to_dtb.ToString();
                        restriction_element.restriction_value = restriction_by_date;
                    }
                    break;
                case 0x02:
                    {
                        // Entry numbers are parsed as UInt32, so negative or non-numeric text
                        // throws.
                        Melsazo.DLMS.restriction_by_entry restriction_by_entry = new Melsazo.DLMS.restriction_by_entry 
                        {
                            from_entry = Convert.ToUInt32(txfrom_entry.Text),
                            to_entry = Convert.ToUInt32(txto_entry.Text),
                        };
                        restriction_element.restriction_value = restriction_by_entry;
                    }
                    break;
                default:
                    {
                        restriction_element.restriction_value = null;
                    }
                    break;
            }
            object_definition.restriction = restriction_element;

            return object_definition;
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (lvList.SelectedItems.Count > 0)
            {
                //检查输入的内容是否合法
                if (CheckValid() == false) { return; }

                // One record instance is built and assigned to the Tag of every selected row. A
                // later change to that object shows up in all of those rows.
                Melsazo.DLMS.object_definition item = Get_object_definition();
                foreach (ListViewItem lItem in lvList.SelectedItems)
                {
                    FillListItem(lItem, item, true);
                }
            }
        }

        /// <summary>
        /// 删除选定的ListViewItem
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (lvList.SelectedItems.Count > 0)
            {
                //删除选中的ListViewItem
                foreach (ListViewItem item in lvList.SelectedItems)
                {
                    lvList.Items.Remove(item);
                }
            }

            //删除后重新更新索引序号
            if (lvList.Items.Count > 0)
            {
                // After deleting, the surviving records are collected in order and the list is
                // rebuilt so that FillListItem numbers them 1..n again. For example, rows 1, 2, 3
                // with row 2 deleted become 1 and 2.
                List<Melsazo.DLMS.object_definition> lst = new List<Melsazo.DLMS.object_definition>();
                foreach (ListViewItem lItem in lvList.Items)
                {
                    lst.Add((Melsazo.DLMS.object_definition)lItem.Tag);
                }

                lvList.Items.Clear();

                for (int i = 0; i < lst.Count; i++)
                {
                    ListViewItem lItem = new ListViewItem();
                    lvList.Items.Add(lItem);
                    FillListItem(lItem, lst[i]);
                }
            }
        }
        #endregion

        /// <summary>
        /// Only the inputs that belong to the chosen restriction are enabled. Index 0 (none), and
        /// anything unexpected, disables every date and entry control.
        /// </summary>
        private void cbrestriction_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbrestriction_type.SelectedIndex)
            {
                case 0:
                    {
                        fdp_from.Enabled = false;
                        dtp_TimeFrom.Enabled = false;
                        fdp_to.Enabled = false;
                        dtp_TimeTo.Enabled = false;
                        txfrom_entry.Enabled = false;
                        txto_entry.Enabled = false;
                    }
                    break;
                case 1:
                    {
                        fdp_from.Enabled = true;
                        dtp_TimeFrom.Enabled = true;
                        fdp_to.Enabled = true;
                        dtp_TimeTo.Enabled = true;
                        txfrom_entry.Enabled = false;
                        txto_entry.Enabled = false;
                    }
                    break;
                case 2:
                    {
                        fdp_from.Enabled = false;
                        dtp_TimeFrom.Enabled = false;
                        fdp_to.Enabled = false;
                        dtp_TimeTo.Enabled = false;
                        txfrom_entry.Enabled = true;
                        txto_entry.Enabled = true;
                    }
                    break;
                default:
                    {
                        fdp_from.Enabled = false;
                        dtp_TimeFrom.Enabled = false;
                        fdp_to.Enabled = false;
                        dtp_TimeTo.Enabled = false;
                        txfrom_entry.Enabled = false;
                        txto_entry.Enabled = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Shared KeyPress filter for all numeric boxes, including class_id, the two index fields
        /// and both entry fields.
        /// </summary>
        private void txclass_id_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// The logical name box uses a different filter from the numeric boxes, because its text is
        /// converted by OBISCode2Hex rather than parsed as a single number.
        /// </summary>
        private void txlogical_name_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckIPNumber(sender, e);
        }
    }
}
