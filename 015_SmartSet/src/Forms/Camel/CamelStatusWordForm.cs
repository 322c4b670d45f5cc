/*
 * Shows up to eight groups of status-word bits as checkbox lists, reads them from a meter and
 * writes them back through the DLMS operator passed to the constructor. On load, InitShow lines up
 * the designer's group boxes and list views with statuswords.lstStatusWordsList by index, so group
 * i, list view i and status-word list i always belong together. Reading refreshes the checkboxes
 * from the records after the status-word object has read the meter. Setting and clearing first
 * copy the checkbox states back into the same records, then write them. For one OBIS code in the
 * "Camel" project, a text box also carries a value in seconds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Forms.Read;
using BLL;
using SmartSet.Common.Forms;
using System.Linq;

namespace SmartSet.Forms.Camel
{
    public partial class CamelStatusWordForm : BasicForm
    {
        /// <summary>
        /// Used for every read and write, and its GetClassDLMS.ErrorMessage supplies the failure
        /// text.
        /// </summary>
        DLMSOperator dlmsoper;// 定义操作类自身类对象
        NormaStatusWordClass statuswords;
        /// <summary>
        /// Filled once in InitShow in the order gb1..gb8, matching lstListView, so index i must
        /// mean the same status word in both lists.
        /// </summary>
        private List<GroupBox> lstGroupBox = new List<GroupBox>();
        private List<ListView> lstListView = new List<ListView>();
        public CamelStatusWordForm(DLMSOperator _dlmsoper, NormaStatusWordClass _statuswords)
        {
            InitializeComponent();
            dlmsoper = _dlmsoper;
            statuswords = _statuswords;
            // Only this OBIS code in this project gets the seconds field; its text box is emptied
            // until a read fills it.
            if (Global.ProjectVersion == "Camel" && statuswords.OBIS == "00600F8000FF")
            {
                lb_1.Visible = true;
                tb_1.Visible = true;
                tb_1.Text = "";
                lb_1.Text = "Duration of prohibiting \"Manual reset\" after previous demand reset";
                lb_2.Visible = true;
                lb_2.Text = "(second)";
            }

        }

        // 填充列表界面数据
        void FillListView(ListView lv, List<StateWordRec> list)
        {

            // A null view or list leaves the view unchanged.
            if ((lv != null) && (list != null))
            {
                // Cleared first so that repeated reads replace the rows instead of adding more.
                lv.Items.Clear();

                foreach (StateWordRec item in list)
                {
                    ListViewItem lvItem = new ListViewItem();
                    // The record is kept in Tag so FillStatusBitList can write the checkbox back
                    // into it and ListView_ItemChecked can test IsReserved.
                    lvItem.Tag = item;
                    // The first column only shows the checkbox; the bit name goes in the second
                    // column.
                    lvItem.Text = "";
                    lvItem.SubItems.Add(item.Name);

                    // Value is a char, so only '1' gives a checked box; '0' or any other char
                    // gives an unchecked one.
                    lvItem.Checked = item.Value == '1' ? true : false;
                    lv.Items.Add(lvItem);
                }
            }
        }

        private void AbeleStatusWordForm_Load(object sender, EventArgs e)
        {
            if (statuswords != null)
            {
                InitShow();
                // showType comes from the base form. In read and view modes the Set button is
                // always hidden, while the Clear button follows the status-word flags.
                switch (showType)
                {
                    case EN_ShowType.ST_Read:
                    case EN_ShowType.ST_View:
                        btn_Clear.Visible = statuswords.IsShowClear;
                        btn_Set.Visible = false;
                        break;
                    case EN_ShowType.ST_Set:
                        btn_Clear.Visible = statuswords.IsShowClear;
                        btn_Set.Visible = statuswords.IsShowSetToMeter;
                        break;
                    default:
                        break;
                }

            }
        }
        private void InitShow()
        {

            lstGroupBox.Add(gb1);
            lstGroupBox.Add(gb2);
            lstGroupBox.Add(gb3);
            lstGroupBox.Add(gb4);
            lstGroupBox.Add(gb5);
            lstGroupBox.Add(gb6);
            lstGroupBox.Add(gb7);
            lstGroupBox.Add(gb8);


            lstListView.Add(lv1);
            lstListView.Add(lv2);
            lstListView.Add(lv3);
            lstListView.Add(lv4);
            lstListView.Add(lv5);
            lstListView.Add(lv6);
            lstListView.Add(lv7);
            lstListView.Add(lv8);

            // There are only eight boxes, so more than eight status-word lists would raise
            // ArgumentOutOfRangeException. Boxes past the list count stay hidden.
            for (int i = 0; i < statuswords.lstStatusWordsList.Count; i++)
            {
                lstGroupBox[i].Visible = true;
                lstGroupBox[i].Text = statuswords.lstStatusWordsList[i].Name;
                FillListView(lstListView[i], statuswords.lstStatusWordsList[i].listStateWordRec);
            }
            // With two or fewer groups, the first two boxes are made taller; with zero groups they
            // stay hidden anyway.
            if (statuswords.lstStatusWordsList.Count <= 2)
            {
                lstGroupBox[0].Height = 400;
                lstGroupBox[1].Height = 400;
            }
            if (statuswords.lstStatusWordsList.Count == 1)
            {
                // A single group fills the scrolling panel, and BringToFront keeps it above the
                // label and text box on the same panel.
                lstGroupBox[0].Dock = DockStyle.Fill;
                lstGroupBox[0].BringToFront();
            }
        }

        private void ReadStatusWord()
        {
            if (statuswords != null)
            {
                // The callback is hooked before the read so that progress during the read reaches
                // this form.
                statuswords.onDelegateProgress = onDelegateProgress;

                if (statuswords.ReadStatusWord(dlmsoper))
                {
                    ShowStatusText("Read " + Parent.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Read " + Parent.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                UpdateProgress(0);

                // The read updates the records in place, so the lists are refilled from them
                // afterwards.
                for (int i = 0; i < statuswords.lstStatusWordsList.Count; i++)
                {
                    FillListView(lstListView[i], statuswords.lstStatusWordsList[i].listStateWordRec);
                }

                if (statuswords.OBIS == "00600F8000FF")
                {
                    // The stored read value has its first four characters dropped and the rest
                    // parsed as hex; for example "1234003C" gives "003C", which is 60. A shorter
                    // string throws, and btn_read_Click catches it.
                    string rt = statuswords.DictionaryList[0][statuswords.oBis + "_ReadValue"].ToString();
                    tb_1.Text = Convert.ToInt64(rt.Substring(4), 16).ToString();
                }
            }
        }

        /// <summary>
        /// Passing false subscribes lv_ItemCheck on the visible lv1–lv4, which locks their
        /// checkboxes; passing true unsubscribes it. Each false call adds one more subscription and
        /// each true call removes one.
        /// </summary>
        private void SetListViewCheckEnable(bool enable)
        {
            if (enable)
            {
                if (lv1.Visible)
                {
                    lv1.ItemCheck -= new ItemCheckEventHandler(lv_ItemCheck);
                }
                if (lv2.Visible)
                {
                    lv2.ItemCheck -= new ItemCheckEventHandler(lv_ItemCheck);
                }

                if (lv3.Visible)
                {
                    lv3.ItemCheck -= new ItemCheckEventHandler(lv_ItemCheck);
                }
                if (lv4.Visible)
                {
                    lv4.ItemCheck -= new ItemCheckEventHandler(lv_ItemCheck);
                }
            }
            else
            {
                if (lv1.Visible)
                {
                    lv1.ItemCheck += new ItemCheckEventHandler(lv_ItemCheck);
                }
                if (lv2.Visible)
                {
                    lv2.ItemCheck += new ItemCheckEventHandler(lv_ItemCheck);
                }
                if (lv3.Visible)
                {
                    lv3.ItemCheck += new ItemCheckEventHandler(lv_ItemCheck);
                }
                if (lv4.Visible)
                {
                    lv4.ItemCheck += new ItemCheckEventHandler(lv_ItemCheck);
                }

            }
        }

        void lv_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Setting NewValue back to CurrentValue cancels the user's click, so the box keeps its
            // state.
            e.NewValue = e.CurrentValue;  //取消列表设置
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // End sits in finally, so it runs even when the read throws and every Start is paired
            // with an End.
            SmartSet.Global.Start((Button)sender, this);
            try
            {
                ReadStatusWord();
            }
            catch (Exception ex)
            {
                ShowStatusText("Read " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                SmartSet.Global.End((Button)sender, this);
            }
        }

        private void FillStatusBitList(List<StateWordRec> list, ListView lv)
        {
            if ((lv != null) && (list != null))
            {
                // The list is rebuilt in list-view order from the record objects held in each
                // item's Tag. Rows added to the view without a record in Tag would throw on the
                // cast.
                list.Clear();
                foreach (ListViewItem item in lv.Items)
                {
                    StateWordRec statewordrec = (StateWordRec)item.Tag;
                    statewordrec.Value = item.Checked ? '1' : '0';
                    list.Add(statewordrec);
                }
            }
        }

        private void SetStatusWord()
        {
            if (statuswords != null)
            {
                // The checkbox states must be copied into the records before SetStatusWord,
                // because the write takes its bits from these lists.
                for (int i = 0; i < statuswords.lstStatusWordsList.Count; i++)
                {
                    FillStatusBitList(statuswords.lstStatusWordsList[i].listStateWordRec, lstListView[i]);
                }

                statuswords.onDelegateProgress = onDelegateProgress;

                if (statuswords.SetStatusWord(dlmsoper))
                {
                    ShowStatusText("Set " + Parent.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set " + Parent.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    // When this flag is set, the failure is also shown in a message box and
                    // recorded in CamelNextFormNowWithError.
                    if (Global.CamelNextFormNow)
                    {
                        MessageBox.Show("Set " + Parent.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Global.CamelNextFormNowWithError = true;
                    }
                }
                UpdateProgress(0);
            }
        }

        public void btn_Set_Click(object sender, EventArgs e)
        {
            SmartSet.Global.Start((Button)sender, this);
            try
            {

                if (Global.ProjectVersion == "Camel" && statuswords.OBIS == "00600F8000FF")
                {
                    // With no dictionary yet, a new list holding one dictionary is created.
                    // Otherwise the key is removed and re-added in the first dictionary, because
                    // Add throws on a duplicate key. The trimmed text is not checked here.
                    if (statuswords.DictionaryList == null)
                    {
                        statuswords.DictionaryList = new List<Dictionary<object, object>>();
                        Dictionary<object, object> keyValues = new Dictionary<object, object>();
                        keyValues.Add(statuswords.OBIS + "_SetValue", tb_1.Text.Trim());
                        statuswords.DictionaryList.Add(keyValues);
                    }
                    else
                    {
                        if (statuswords.DictionaryList[0].ContainsKey(statuswords.OBIS + "_SetValue"))
                        {
                            statuswords.DictionaryList[0].Remove(statuswords.OBIS + "_SetValue");
                        }
                        statuswords.DictionaryList[0].Add(statuswords.OBIS + "_SetValue", tb_1.Text.Trim());
                    }
                }

                SetStatusWord();
            }
            catch (Exception ex)
            {
                ShowStatusText("Set " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
                if (Global.CamelNextFormNow)
                {
                    MessageBox.Show("Set status word " + Const.S_Fail, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Global.CamelNextFormNowWithError = true;
                }
            }
            finally
            {
                SmartSet.Global.End((Button)sender, this);
            }
        }

        // 退出窗口
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing happens only through the delegate; with nothing subscribed, the button does
            // nothing.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }

        }
        // 清除表计状态字
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            SmartSet.Global.Start((Button)sender, this);
            try
            {
                // The fixed count of 8 matches the eight boxes, and hidden or empty groups are
                // skipped.
                for (int i = 0; i < 8; i++)
                {
                    if (lstGroupBox[i].Visible && lstListView[i].Items != null && lstListView[i].Items.Count != 0)
                    {
                        foreach (ListViewItem item in lstListView[i].Items)
                        {
                            try
                            {

                                // "" or "0" unchecks every bit and "5" checks every bit. A
                                // non-numeric value such as "abc" makes the conversion throw, so
                                // the inner catch unchecks the bit. Reserved bits are unchecked
                                // again by ListView_ItemChecked.
                                if (string.IsNullOrEmpty(statuswords.ClearValue) || System.Convert.ToUInt64(statuswords.ClearValue) == 0)
                                {
                                    item.Checked = false;
                                }
                                else
                                {
                                    item.Checked = true;
                                }
                            }
                            catch
                            {
                                item.Checked = false;
                            }

                        }
                    }
                }
                // The cleared states are written to the meter at once through the same path as the
                // Set button.
                SetStatusWord();
            }
            catch (Exception ex)
            {
                ShowStatusText("Set " + Const.S_Fail + ":" + ex.Message, en_state.en_error);

            }
            finally
            {
                SmartSet.Global.End((Button)sender, this);
            }

        }

        private void ListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // A reserved bit can never stay checked, whether a user clicks it or code checks it.
            if (((StateWordRec)e.Item.Tag).IsReserved)
            {
                e.Item.Checked = false;
            }
        }
    }
}
