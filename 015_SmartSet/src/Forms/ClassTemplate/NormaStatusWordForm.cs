/*
 * Shows a meter's status words as checkbox lists, reads them from the meter and writes edited bits
 * back through a DLMSOperator. The NormaStatusWordClass passed to the constructor holds the groups
 * of StateWordRec bits. On load, InitShow shows one group box and list view per group. The buttons
 * move data between that model and the lists: FillListView turns each bit's '1'/'0' into a
 * checkmark, and FillStatusBitList turns checkmarks back into bits before a write. The multi-batch
 * overrides let a host drive reads, display and XML export, and let it swap in a snapshot held in
 * the Data field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using SmartSet.Common.Forms;
using SmartSet.Common;
using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class NormaStatusWordForm : BasicForm
    {
        /// <summary>
        /// Link to the meter; it is passed to every read and write, and its ErrorMessage is shown
        /// when either fails.
        /// </summary>
        DLMSOperator dlmsoper;
        /// <summary>
        /// Model shared with the caller; group i of its lstStatusWordsList is bound by index to
        /// lstGroupBox[i] and lstListView[i].
        /// </summary>
        NormaStatusWordClass statuswords;
        /// <summary>
        /// Filled by InitShow in gb1..gb8 order, so its index matches the group index in the model.
        /// </summary>
        List<GroupBox> lstGroupBox = new List<GroupBox>();
        List<ListView> lstListView = new List<ListView>();
 
        /// <summary>
        /// 整个Form的数据域结构
        /// </summary>
        struct DataStruct
        {
            /// <summary>
            /// Group list captured after a successful read; GetMultiBatchData returns it and
            /// SetMultiBatchData restores it.
            /// </summary>
            public List<StatusWordsListClass> StatusWordsList { set; get; }
        }
        DataStruct Data;

        /// <summary>
        /// Builds the designer controls first; the fields set here are only used once the Load
        /// event fires.
        /// </summary>
        public NormaStatusWordForm(DLMSOperator _dlmsoper, NormaStatusWordClass _statuswords)
        {
            InitializeComponent();

            this.dlmsoper = _dlmsoper;
            this.statuswords = _statuswords;
        }

        /// <summary>
        /// 从一个StatusWordObj中抽取信息初始化状态字界面中的ListView中数据
        /// </summary>
        /// <param name="lv">ListView</param>
        /// <param name="list">StatusWordObj</param>
        void FillListView(ListView lv, List<StateWordRec> list)
        {
            // With a null list or view nothing happens, and the view keeps its old items.
            if (lv != null && list != null)
            {
                lv.Items.Clear();
                foreach (StateWordRec item in list)
                {
                    ListViewItem lvi = new ListViewItem();
                    // The record is kept in the Tag so FillStatusBitList and ListView_ItemChecked
                    // can get back to the same bit.
                    lvi.Tag = item;
                    lvi.Text = "";
                    lvi.SubItems.Add(item.Name);
                    // Only the character '1' gives a checkmark; '0' or any other character leaves
                    // the box empty.
                    lvi.Checked = item.Value == '1';
                    lv.Items.Add(lvi);
                }
            }
        }

        private void AbeleStatusWordForm_Load(object sender, EventArgs e)
        {
            // If the model is null, no group is shown and the Clear and Set buttons keep their
            // designer state.
            if (statuswords != null)
            {
                InitShow();

                switch (this.showType)
                {
                    // Read and View modes never show Set to meter; Clear depends on the model's
                    // IsShowClear flag in every mode.
                    case EN_ShowType.ST_Read:
                    case EN_ShowType.ST_View:
                        btn_Clear.Visible = statuswords.IsShowClear;
                        btn_Set.Visible = false;
                        break;
                    case EN_ShowType.ST_Set:
                        btn_Clear.Visible = statuswords.IsShowClear;
                        btn_Set.Visible = statuswords.IsShowSetToMeter;
                        break;
                }
            }
            // Runs even when the model is null, so the captions are translated either way.
            Global.InitFormLanguage(this);
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitShow()
        {
            lstGroupBox.Add(this.gb1);
            lstGroupBox.Add(this.gb2);
            lstGroupBox.Add(this.gb3);
            lstGroupBox.Add(this.gb4);
            lstGroupBox.Add(this.gb5);
            lstGroupBox.Add(this.gb6);
            lstGroupBox.Add(this.gb7);
            lstGroupBox.Add(this.gb8);

            lstListView.Add(this.lv1);
            lstListView.Add(this.lv2);
            lstListView.Add(this.lv3);
            lstListView.Add(this.lv4);
            lstListView.Add(this.lv5);
            lstListView.Add(this.lv6);
            lstListView.Add(this.lv7);
            lstListView.Add(this.lv8);
  
            // The model must hold at most eight groups, because only eight group boxes exist and
            // lstGroupBox[8] would throw. Boxes past the count stay hidden.
            for (int i = 0; i < statuswords.lstStatusWordsList.Count; i++)
            {
                lstGroupBox[i].Visible = true;
                lstGroupBox[i].Text = statuswords.lstStatusWordsList[i].Name;
                FillListView(lstListView[i], statuswords.lstStatusWordsList[i].listStateWordRec);
            }

            // With one or two groups there is no second row, so the first two boxes grow to 400
            // pixels tall.
            if (statuswords.lstStatusWordsList.Count <= 2)
            {
                lstGroupBox[0].Height = 400;
                lstGroupBox[1].Height = 400;
            }
            if (statuswords.lstStatusWordsList.Count == 1)
            {
                // A single group fills the whole panel; BringToFront puts it over the hidden boxes
                // so it docks ahead of them.
                lstGroupBox[0].Dock = DockStyle.Fill;
                lstGroupBox[0].BringToFront();
            }
        }

        /// <summary>
        /// 从电表中读出状态字
        /// </summary>
        /// <returns>是否成功</returns>
        private bool ReadStatusWord()
        {
            if (statuswords != null)
            {
                // The progress callback is attached before each read so the model reports progress
                // through this form.
                statuswords.onDelegateProgress = onDelegateProgress;
                if (statuswords.ReadStatusWord(dlmsoper))
                {
                    // Copies the entries into a new list, so a later reassignment of
                    // lstStatusWordsList does not change the captured snapshot.
                    Data.StatusWordsList = new List<StatusWordsListClass>(statuswords.lstStatusWordsList);
                    ShowStatusText("Read " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText("Read " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            else
            {
                ShowStatusText("statuswords object is null", en_state.en_error);
                return false;
            }
        }

        /// <summary>
        /// 将StatuaWordObj形式的状态字信息显示到界面
        /// </summary>
        private void ShowStatusWord()
        {
            // Resets the progress bar before the lists are refilled from the model.
            UpdateProgress(0);

            if (statuswords != null && statuswords.lstStatusWordsList != null)
            {
                for (int i = 0; i < statuswords.lstStatusWordsList.Count; i++)
                {
                    FillListView(lstListView[i], statuswords.lstStatusWordsList[i].listStateWordRec);
                }
            }
        }

        /// <summary>
        /// Passing false attaches lv_ItemCheck so users cannot toggle boxes; passing true detaches
        /// it. This is done only for lv1..lv4, and only for those that are currently visible.
        /// </summary>
        private void SetListViewCheckEnable(bool enable)
        {
            if (enable)
            {
                if (this.lv1.Visible)
                {
                    this.lv1.ItemCheck -= new ItemCheckEventHandler(lv_ItemCheck);
                }
                if (this.lv2.Visible)
                {
                    this.lv2.ItemCheck -= new ItemCheckEventHandler(lv_ItemCheck);
                }
                if (this.lv3.Visible)
                {
                    this.lv3.ItemCheck -= new ItemCheckEventHandler(lv_ItemCheck);
                }
                if (this.lv4.Visible)
                {
                    this.lv4.ItemCheck -= new ItemCheckEventHandler(lv_ItemCheck);
                }
            }
            else
            {
                if (this.lv1.Visible)
                {
                    this.lv1.ItemCheck += new ItemCheckEventHandler(lv_ItemCheck);
                }
                if (this.lv2.Visible)
                {
                    this.lv2.ItemCheck += new ItemCheckEventHandler(lv_ItemCheck);
                }
                if (this.lv3.Visible)
                {
                    this.lv3.ItemCheck += new ItemCheckEventHandler(lv_ItemCheck);
                }
                if (this.lv4.Visible)
                {
                    this.lv4.ItemCheck += new ItemCheckEventHandler(lv_ItemCheck);
                }
            }
        }

        private void lv_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Writing the current value back as the new value cancels the user's toggle.
            e.NewValue = e.CurrentValue;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the operation for the pressed button; End runs
            // in finally so an exception cannot leave that state set.
            Global.Start(sender as Button, this);
            try
            {
                // The lists are refilled only after a successful read; after a failure they keep
                // their old contents.
                if (ReadStatusWord())
                {
                    ShowStatusWord();
                }
            }
            catch (Exception exp)
            {
                ShowStatusText("Read " + Const.S_Fail + ":" + exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
                // Translates the captions again after the read.
                Global.InitFormLanguage(this);
            }
        }
        /// <summary>
        /// 从界面中抽取状态字信息
        /// </summary>
        /// <param name="list">状态字List</param>
        /// <param name="lv">抽取数据的界面</param>
        private void FillStatusBitList(List<StateWordRec> list, ListView lv)
        {
            if (lv != null && list != null)
            {
                // The list is cleared first and rebuilt in list-view order from the records held
                // in each item's Tag. Because of this, the model's bit order follows the rows
                // shown.
                list.Clear();
                foreach (ListViewItem lvi in lv.Items)
                {
                    StateWordRec sw = (StateWordRec)lvi.Tag;
                    // A checked box becomes '1' and an empty one '0'. For example, rows checked,
                    // empty, checked give the bits '1','0','1'.
                    sw.Value = lvi.Checked ? '1' : '0';
                    list.Add(sw);
                }
            }
        }

        /// <summary>
        /// 将从界面中读取的状态字信息下send到电表
        /// </summary>
        private void SetStatusWord()
        {
            if (statuswords != null)
            {
                // Copies every group's checkmarks into the model before the write, so the meter
                // gets what is on screen, not what was last read.
                for (int i = 0; i < statuswords.lstStatusWordsList.Count; i++)
                {
                    FillStatusBitList(statuswords.lstStatusWordsList[i].listStateWordRec, lstListView[i]);
                }

                statuswords.onDelegateProgress = onDelegateProgress;
                if (statuswords.SetStatusWord(dlmsoper))
                {
                    // Parent.Text names the host in the status message, so the form must be hosted
                    // in a parent when Set runs.
                    ShowStatusText("Set " + Parent.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set " + Parent.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                UpdateProgress(0);
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetStatusWord();
            }
            catch (Exception exp)
            {
                ShowStatusText("Set " + Const.S_Fail + ":" + exp.Message, en_state.en_error);
            }
            finally 
            {
                Global.End(sender as Button, this);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void btn_Clear_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // Visits all eight slots; only visible groups with at least one item are changed.
                for (int i = 0; i < 8; i++)
                {
                    if (lstGroupBox[i].Visible && lstListView[i].Items != null && lstListView[i].Items.Count > 0)
                    {
                        foreach (ListViewItem item in lstListView[i].Items) // 清除还原出厂信息
                        {
                            try
                            {
                                // A ClearValue that parses to a nonzero number checks every box,
                                // zero or empty unchecks them all, and text that does not parse
                                // (for example "abc") also unchecks them. Reserved bits still end
                                // unchecked because ListView_ItemChecked clears them.
                                if (!string.IsNullOrEmpty(statuswords.ClearValue) && Convert.ToUInt64(statuswords.ClearValue) != 0)
                                {
                                    item.Checked = true;
                                }
                                else
                                {
                                    item.Checked = false;
                                }
                            }
                            catch
                            {
                                item.Checked = false;
                            }
                        }
                    }
                }
                // Clearing writes to the meter at once; there is no separate Set step.
                SetStatusWord();
            }
            catch (Exception exp)
            {
                ShowStatusText("Set " + Const.S_Fail + ":" + exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void ListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            StateWordRec rec = (StateWordRec)e.Item.Tag;
            // A reserved bit cannot stay checked: whether the user or code checks it, the box is
            // cleared again right away.
            if (rec.IsReserved)
            {
                e.Item.Checked = false;
            }
        }

        #region 多界面相关
        /// <summary>
        /// 接收控制消息
        /// </summary>
        /// <param name="message">消息类型</param>
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            switch (message)
            {
                case MultiBatchFormMessage.Read:// 读数据
                    // A Read message only fills the model and Data; a later Load message is what
                    // puts it on screen.
                    ReadStatusWord();
                    break;
                case MultiBatchFormMessage.Load:// 下载
                    ShowStatusWord();
                    break;
                case MultiBatchFormMessage.Set:// 设置
                // Set and Import messages are accepted and do nothing here.
                case MultiBatchFormMessage.Import:// 导入
                    break;
                case MultiBatchFormMessage.Export:// 导出
                    // Export builds a Data element with one Item per group, named after the group.
                    // Each Item holds one item child per bit with its Name and Value, for example
                    // Value="1". The loop count comes from Data, while names and values come from
                    // the live model.
                    XmlElement xe = ResultXml.CreateElement("Data");
                    for (int i = 0; i < Data.StatusWordsList.Count; i++)
                    {
                        XmlElement xe_item = ResultXml.CreateElement("Item");
                        xe_item.SetAttribute("Name", statuswords.lstStatusWordsList[i].Name);
                        foreach (StateWordRec rec in statuswords.lstStatusWordsList[i].listStateWordRec)
                        {
                            XmlElement xe_value = ResultXml.CreateElement("item");
                            xe_value.SetAttribute("Name", rec.Name);
                            xe_value.SetAttribute("Value", rec.Value.ToString());
                            xe_item.AppendChild(xe_value);
                        }
                        xe.AppendChild(xe_item);
                    }
                    ResultElement.AppendChild(xe);
                    break;
            }
        }

        /// <summary>
        /// 将界面数据封成一个Object
        /// </summary>
        /// <returns>一个Object对象</returns>
        public override object GetMultiBatchData()
        {
            // Returns the struct by value, so the caller gets its own copy of the field, which
            // still refers to the same group list.
            return Data;
        }

        /// <summary>
        /// 将Object数据还原到界面
        /// </summary>
        /// <param name="data">数据</param>
        public override void SetMultiBatchData(object data)
        {
            // The object must be a DataStruct; any other type throws InvalidCastException.
            this.Data = (DataStruct)data;
            // Puts the restored groups into the model so a following Load message shows them.
            statuswords.lstStatusWordsList = new List<StatusWordsListClass>(this.Data.StatusWordsList);
        }
        #endregion
    }
}
