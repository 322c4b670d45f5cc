using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Reads the meter's status words and shows each bit of them, one tab per word: work state,
    /// internal and external errors, and the present and past tamper states of polyphase (PP) and
    /// single-phase (SP) meters.
    /// </summary>
    public class ReadStatusWord : TabPageForm
    {
        protected BLL.DLMSOperator dlmsoper;
        protected StatusWordClass statuswords;

        protected ImageList imageList1;
        protected TabPage tabPage2;
        protected TabPage tab_ExterError;
        protected TabPage tab_PPTheftState;
        protected TabPage tab_PPHistoryTheftState;
        protected TabPage tab_SingleTheftState;
        protected TabPage tab_SingleHistoryTheftState;
        protected ListView lv_Work;
        protected ListView lv_InterError;
        protected ListView lv_ExterError;
        protected ListView lv_TheftPP;
        protected ListView lv_TheftPP_History;
        protected ListView lv_TheftSP;
        protected ListView lv_TheftSP_History;

        public ReadStatusWord()
        {
            imageList1 = new ImageList();
            tabPage1.Text = Const.S_WorkState;
            lv_Work = AddList(tabPage1);
            tabPage2 = AddPage(Const.S_InterErrState, out lv_InterError);
            tab_ExterError = AddPage(Const.S_ExterErrState, out lv_ExterError);
            tab_PPTheftState = AddPage("Tamper state", out lv_TheftPP);
            tab_PPHistoryTheftState = AddPage("Tamper history", out lv_TheftPP_History);
            tab_SingleTheftState = AddPage("Tamper state", out lv_TheftSP);
            tab_SingleHistoryTheftState = AddPage("Tamper history", out lv_TheftSP_History);
            btn_Set.Visible = false;
            btn_read.Click += new EventHandler(btn_read_Click);
        }

        public ReadStatusWord(BLL.DLMSOperator _dlmsoper, StatusWordClass _statuswords)
            : this()
        {
            dlmsoper = _dlmsoper;
            statuswords = _statuswords;
            Load += new EventHandler(ReadStatusWord_Load);
        }

        private TabPage AddPage(string text, out ListView list)
        {
            TabPage page = new TabPage(text);
            page.UseVisualStyleBackColor = true;
            tabControl1.Controls.Add(page);
            list = AddList(page);
            return page;
        }

        private ListView AddList(TabPage page)
        {
            ListView list = new ListView();
            list.View = View.Details;
            list.FullRowSelect = true;
            list.Dock = DockStyle.Fill;
            list.SmallImageList = imageList1;
            list.Columns.Add("Bit", 60);
            list.Columns.Add("Name", 300);
            list.Columns.Add("Value", 80);
            page.Controls.Add(list);
            return list;
        }

        private void ReadStatusWord_Load(object sender, EventArgs e)
        {
            btn_read.Visible = showType != EN_ShowType.ST_View;
            ShowStatusWord();
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            if (statuswords == null || dlmsoper == null)
                return;
            Cursor = Cursors.WaitCursor;
            try
            {
                statuswords.SetDelegateRecState(onDelegateRecState);
                statuswords.onDelegateProgress = onDelegateProgress;
                statuswords.ReadStatusWord(dlmsoper);
                ShowStatusWord();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        protected virtual void ShowStatusWord()
        {
            if (statuswords == null)
                return;
            FillList(lv_Work, statuswords.WorkStatusList);
            FillList(lv_InterError, statuswords.InterErrorList);
            FillList(lv_ExterError, statuswords.ExterErrorList);
            FillList(lv_TheftPP, statuswords.PPTheftStatusList);
            FillList(lv_TheftPP_History, statuswords.PPHistTheftStatusList);
            FillList(lv_TheftSP, statuswords.SPTheftStatusList);
            FillList(lv_TheftSP_History, statuswords.SPHistTheftStatusList);
        }

        /// <summary>
        /// One row per bit that is not reserved; a set bit takes image 0 (error), a clear one
        /// image 1 (right).
        /// </summary>
        protected void FillList(ListView list, List<StateWordRec> recs)
        {
            list.Items.Clear();
            if (recs == null)
                return;
            foreach (StateWordRec rec in recs)
            {
                if (rec.IsReserved)
                    continue;
                ListViewItem item = new ListViewItem(rec.Bit.ToString());
                item.SubItems.Add(rec.Name);
                item.SubItems.Add(rec.Value.ToString());
                item.ImageIndex = rec.Value == '1' ? 0 : 1;
                list.Items.Add(item);
            }
        }
    }
}
