/*
 * Edits a list of protection parameter elements in a ListView, where each row keeps its element
 * object in Tag and shows a row number plus decoded text columns. The List_protection_parameters
 * property is the way in and out: setting it rebuilds the rows, and reading it collects the Tags
 * back from the rows. Add builds one element from the detail fields and appends it as a new row.
 * Modify overwrites each selected row with one element built from the fields and keeps the row
 * number. Del removes the selected rows and renumbers the rest; ShowType shows or hides the
 * editing panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melsazo.DLMS;

namespace SmartSet.SelfControl
{
    public partial class CtrProtection_parameters : UserControl
    {
        /// <summary>
        /// ST_All shows the panel with the detail fields and buttons; ST_OnlyList, or any other
        /// value, hides it so only the list is left.
        /// </summary>
        public EN_ShowType ShowType
        {
            get
            {
                return showType;
            }
            set
            {
                showType = value;
                switch (showType)
                {
                    case EN_ShowType.ST_All:
                        pnlSetDetail.Visible = true;
                        break;
                    case EN_ShowType.ST_OnlyList:
                    default:
                        pnlSetDetail.Visible = false;
                        break;
                }


            }
        }

        /// <summary>
        /// The setter is not run at construction, so the panel keeps the visibility the designer
        /// gives it until ShowType is assigned.
        /// </summary>
        EN_ShowType showType = EN_ShowType.ST_All;

        public CtrProtection_parameters()
        {
            InitializeComponent();
            // The key info combo has just one item, so this selects it; otherwise its
            // SelectedIndex of -1 would become 255 when cast to byte in
            // Get_protection_parameters_element, in the default unchecked context.
            this.cbkey_info_type.SelectedIndex = 0;
        }


  
        /// <summary>
        /// The getter rebuilds the list from the rows on every read, so it returns the same element
        /// objects held in the Tags, and null rather than an empty list when there are no rows.
        /// </summary>
        public List<protection_parameters_element> List_protection_parameters
        {
            get
            {
                Get_list_protection_parameters_element();
                return list_protection_parameters;
            }
            set
            {
                list_protection_parameters = value;
                Set_list_protection_parameters_element();
            }
        }

        /// <summary>
        /// Row order is kept, so element i of the result is displayed row i+1.
        /// </summary>
        private void Get_list_protection_parameters_element()
        {
            if (lvList.Items == null || lvList.Items.Count == 0)
            {
                list_protection_parameters = null;
                return;
            }
            list_protection_parameters = new List<protection_parameters_element>();
            foreach (ListViewItem item in lvList.Items)
            {
                protection_parameters_element ele = (protection_parameters_element)item.Tag;
                list_protection_parameters.Add(ele);
            }

        }
        private void Set_list_protection_parameters_element()
        {
            // The rows are cleared first, so setting null or an empty list leaves an empty view.
            lvList.Items.Clear();
            if (list_protection_parameters == null || list_protection_parameters.Count == 0)
            {
                return;
            }
            foreach (protection_parameters_element item in list_protection_parameters)
            {
                ListViewItem lvItem = new ListViewItem();
                // The item is added before it is filled because FillListItem numbers a new row
                // from lvList.Items.Count; the first row becomes "1".
                lvList.Items.Add(lvItem);
                FillListItem(lvItem, item);
            }
        }

        private List<protection_parameters_element> list_protection_parameters;
        
        //////////////////////////////界面操作与事件///////////////////////////////////////

        #region
        private void FillListItem(ListViewItem item, protection_parameters_element info, bool isModify = false)
        {
            // Writes info into the row's Tag and rebuilds the row text and subitems in column
            // order; a null item is ignored.
            if (item != null)
            {
                if (isModify)
                {
                    // The number is read before clearing because the clear drops the row text, and
                    // it is then written back, so a modified row keeps its position number.
                    string strNum = item.SubItems[0].Text;
                    item.SubItems.Clear();
                    item.Tag = info;
                    item.Text = strNum;
                }
                else
                {
                    item.SubItems.Clear();
                    item.Tag = info;
                    // Count already includes this row, so with three rows present the new one
                    // reads "3".
                    item.Text = lvList.Items.Count.ToString();
                }
                // A protection_type outside the four listed values leaves this column empty.
                string strprotection_type = "";

                switch (info.protection_type)
                {
                    case (byte)protection_type.protection_type_authentication:
                        strprotection_type = "(0) authentication";
                        break;
                    case (byte)protection_type.protection_type_encryption:
                        strprotection_type = "(1) encryption";
                        break;
                    case (byte)protection_type.protection_type_authentication_and_encryption:
                        strprotection_type = "(2) authentication and encryption";
                        break;
                    case (byte)protection_type.protection_type_digital_signature:
                        strprotection_type = "(3) digital signature";
                        break;
                }
                string strkey_info_type = "";
                switch (info.protection_options.key_info.key_info_type)
                {
                    case (byte)key_info_element.key_info_element_type.key_info_element_type_identified_key:
                        strkey_info_type = "(0) identified_key";
                        break;
                    case (byte)key_info_element.key_info_element_type.key_info_element_type_wrapped_key:
                        strkey_info_type = "(1) wrapped_key";
                        break;
                    case (byte)key_info_element.key_info_element_type.key_info_element_type_agreed_key:
                        strkey_info_type = "(2) agreed_key";
                        break;
                }
                string strkey_info_options = "";
                // Options are decoded only for identified keys; wrapped or agreed keys show "Not
                // implementation" whatever their option value.
                if (info.protection_options.key_info.key_info_type == (byte)key_info_element.key_info_element_type.key_info_element_type_identified_key)
                {
                    switch ((byte)info.protection_options.key_info.key_info_options)
                    {
                        case (byte)identified_key_info_options.global_unicast_encryption_key:
                            strkey_info_options = "(0) global_unicast_encryption_key";
                            break;
                        case (byte)identified_key_info_options.global_broadcast_encryption_key:
                            strkey_info_options = "(1) global_broadcast_encryption_key";
                            break;
                    }
                }
                else
                    strkey_info_options = "Not implementation";


                // Order must match the designer columns after "No.": type, transaction id,
                // originator title, recipient title, other information, key type, key options.
                item.SubItems.Add(strprotection_type);
                item.SubItems
                    .Add(info.protection_options.transaction_id);
                item.SubItems
                    .Add(info.protection_options.originator_system_title);
                item.SubItems
               .Add(info.protection_options.recipient_system_title);
                item.SubItems
               .Add(info.protection_options.other_information);
                item.SubItems
              .Add(strkey_info_type);
                item.SubItems
              .Add(strkey_info_options);
            }
        }
        /// <summary>
        /// Always returns true, so Add and Modify currently accept any field contents.
        /// </summary>
        private bool CheckValid()
        {
            return true;
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!CheckValid())
            {
                return;
            }
            ListViewItem lvItem = new ListViewItem();
            lvList.Items.Add(lvItem);
            FillListItem(lvItem, Get_protection_parameters_element());
        }
        private protection_parameters_element Get_protection_parameters_element()
        {
            // Each combo's SelectedIndex is cast to byte as the stored code, which relies on the
            // item at index n carrying the "(n)" label that FillListItem decodes back.
            protection_parameters_element ele = new protection_parameters_element
            {
                protection_type = (byte)cbprotection_type.SelectedIndex,
                protection_options = new protection_options_element
                {
                    transaction_id = txtransaction_id.Text.ToString(),
                    originator_system_title = txoriginator_system_title.Text.ToString(),
                    recipient_system_title = txrecipient_system_title.Text.ToString(),
                    other_information = txother_information.Text.ToString(),
                    key_info = new key_info_element()
                    {
                        key_info_type = (byte)cbkey_info_type.SelectedIndex,
                        key_info_options = (byte)cbidentified_key_info_options.SelectedIndex
                    }

                }

            };


            return ele;
        }
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (lvList.SelectedItems.Count > 0)
            {
                if (!CheckValid())
                {
                    return;
                }
                // One element is built and assigned to every selected row, so those rows share a
                // single object in their Tags.
                protection_parameters_element ele = Get_protection_parameters_element();
                foreach (ListViewItem item in lvList.SelectedItems)
                {
                    FillListItem(item, ele, true);
                }
            }
        }
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (lvList.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in lvList.SelectedItems)
                {
                    lvList.Items.Remove(item);
                }
            }
            // Tags are collected, the rows cleared and re-added so that numbers run from 1 again;
            // rows 1, 2, 3 with row 2 deleted become 1, 2.
            if (lvList.Items.Count > 0)
            {
                List<protection_parameters_element> list = new List<protection_parameters_element>();
                foreach (ListViewItem item in lvList.Items)
                {
                    list.Add((protection_parameters_element)item.Tag);
                }
                lvList.Items.Clear();
                for (int i = 0; i < list.Count; i++)
                {
                    ListViewItem lvItem = new ListViewItem();
                    lvList.Items.Add(lvItem);
                    FillListItem(lvItem, list[i]);
                }
            }
        }
        #endregion
    }
}
