using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// The error code, alarm code and alarm filter words, one tab each, a checked row per bit
    /// (other, critical, M-Bus and reserved groups). Read reads all three; Set writes the word of
    /// the tab shown from the ticks.
    /// </summary>
    public class AmberStatusWordForm : TabPageForm
    {
        private DLMSOperator dlmsoper;
        private AmberStatusWordClass statusWord;
        private ListView lv_ErrorCode;
        private ListView lv_AlarmCode;
        private ListView lv_AlarmFilter;
        private TabPage tab_AlarmCode;
        private TabPage tab_AlarmFilter;

        public AmberStatusWordForm(DLMSOperator _dlmsoper, AmberStatusWordClass _statusWord)
        {
            dlmsoper = _dlmsoper;
            statusWord = _statusWord;
            tabPage1.Text = "Error code";
            lv_ErrorCode = AddList(tabPage1);
            tab_AlarmCode = new TabPage("Alarm code");
            lv_AlarmCode = AddList(tab_AlarmCode);
            tab_AlarmFilter = new TabPage("Alarm filter");
            lv_AlarmFilter = AddList(tab_AlarmFilter);
            tabControl1.Controls.Add(tab_AlarmCode);
            tabControl1.Controls.Add(tab_AlarmFilter);
            btn_read.Click += new EventHandler(btn_read_Click);
            btn_Set.Click += new EventHandler(btn_Set_Click);
            Load += new EventHandler(AmberStatusWordForm_Load);
        }

        private static ListView AddList(TabPage page)
        {
            ListView list = new ListView();
            list.View = View.Details;
            list.CheckBoxes = true;
            list.FullRowSelect = true;
            list.Dock = DockStyle.Fill;
            list.Columns.Add("Bit", 60);
            list.Columns.Add("Name", 350);
            page.Controls.Add(list);
            return list;
        }

        private void AmberStatusWordForm_Load(object sender, EventArgs e)
        {
            btn_read.Visible = showType != EN_ShowType.ST_View;
            btn_Set.Visible = showType != EN_ShowType.ST_View;
            ShowStatusWord();
        }

        private List<List<StateWordRec>> ErrorCodeLists()
        {
            return new List<List<StateWordRec>> { statusWord.ec_Other_List, statusWord.ec_Critical_List, statusWord.ec_MBus_List, statusWord.ec_Reserved_List };
        }

        private List<List<StateWordRec>> AlarmCodeLists()
        {
            return new List<List<StateWordRec>> { statusWord.ac_Other_List, statusWord.ac_Critical_List, statusWord.ac_MBus_List, statusWord.ac_Reserved_List };
        }

        private List<List<StateWordRec>> AlarmFilterLists()
        {
            return new List<List<StateWordRec>> { statusWord.af_Other_List, statusWord.af_Critical_List, statusWord.af_MBus_List, statusWord.af_Reserved_List };
        }

        private void ShowStatusWord()
        {
            if (statusWord == null)
                return;
            FillList(lv_ErrorCode, ErrorCodeLists());
            FillList(lv_AlarmCode, AlarmCodeLists());
            FillList(lv_AlarmFilter, AlarmFilterLists());
        }

        private static void FillList(ListView list, List<List<StateWordRec>> groups)
        {
            list.Items.Clear();
            foreach (List<StateWordRec> group in groups)
            {
                foreach (StateWordRec rec in group)
                {
                    ListViewItem item = new ListViewItem(rec.Bit.ToString());
                    item.SubItems.Add(rec.Name);
                    item.Checked = rec.Value == '1';
                    list.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Rows follow the lists in order, so row n is the n-th bit over the groups.
        /// </summary>
        private static void TakeChecks(ListView list, List<List<StateWordRec>> groups)
        {
            int row = 0;
            foreach (List<StateWordRec> group in groups)
            {
                for (int i = 0; i < group.Count && row < list.Items.Count; i++, row++)
                {
                    StateWordRec rec = group[i];
                    rec.Value = list.Items[row].Checked ? '1' : '0';
                    group[i] = rec;
                }
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            if (statusWord == null)
                return;
            Global.Start((Button)sender, this);
            try
            {
                statusWord.ReadErrorCode(dlmsoper);
                statusWord.ReadAlarmCode(dlmsoper);
                statusWord.ReadAlarmFilter(dlmsoper);
                ShowStatusWord();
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

        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (statusWord == null)
                return;
            Global.Start((Button)sender, this);
            try
            {
                if (tabControl1.SelectedTab == tab_AlarmCode)
                {
                    TakeChecks(lv_AlarmCode, AlarmCodeLists());
                    statusWord.SetAlarmCode(dlmsoper);
                }
                else if (tabControl1.SelectedTab == tab_AlarmFilter)
                {
                    TakeChecks(lv_AlarmFilter, AlarmFilterLists());
                    statusWord.SetAlarmFilter(dlmsoper);
                }
                else
                {
                    TakeChecks(lv_ErrorCode, ErrorCodeLists());
                    statusWord.SetErrorCode(dlmsoper);
                }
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
    }
}
