/*
 * Displays load profile capture data as a table. The constructor stores the value lists and
 * capture descriptors, and Load fills the list view from them. The graph button passes the same
 * data to a chart dialog. The first list supplies each row's datetime text, and each descriptor's
 * index selects the list for one data column.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Read
{
    public partial class LoadProfileDetail : Form
    {
        /// <summary>
        /// Each inner list is one column of values, and position i in every list belongs to row i.
        /// </summary>
        private List<List<CapturePoint>> profileLists;
        private List<CaptureInf> capinfs;

        public LoadProfileDetail(List<List<CapturePoint>> _profileLists, List<CaptureInf> _capinfs)
        {
            InitializeComponent();
            profileLists = _profileLists;
            capinfs = _capinfs;
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LoadProfileDetail_Load(object sender, EventArgs e)
        {
            ShowProfieList();
        }

        private void ShowProfieList()
        {
            if (profileLists != null && capinfs != null)
            {
                InitColumns();
                lv_detail.Items.Clear();
                if (profileLists.Count > 0 && capinfs.Count > 0)
                {
                    for (int i = 0; i < profileLists[0].Count; i++)
                    {
                        ListViewItem lvitem = new ListViewItem();
                        lvitem.Text = profileLists[0][i].Value;
                        for (int j = 0; j < capinfs.Count; j++)
                        {
                            // A descriptor whose index points past the last list gets an empty
                            // cell, so that each row keeps one cell per header created in
                            // InitColumns. For example, with 3 lists, index 5 is left blank.
                            if (profileLists.Count > capinfs[j].index)
                                lvitem.SubItems.Add(profileLists[capinfs[j].index][i].Value);
                            else
                                lvitem.SubItems.Add("");
                        }
                        // This is the empty cell for the trailing State column.
                        lvitem.SubItems.Add("");
                        lv_detail.Items.Add(lvitem);
                    }
                }
            }
        }

        private void InitColumns()
        {
            lv_detail.Columns.Clear();
            lv_detail.Columns.Add("Datetime", 130);

            // The data columns share the width left after the 130-pixel Datetime column and the
            // 60-pixel State column. For example, a width of 894 with 3 descriptors gives
            // (894-130-60)/3 = 234.67, which is truncated to 234.
            int remainwid = (int)((lv_detail.Width - 130 - 60)/(float) (capinfs.Count));
            for (int i = 0; i < capinfs.Count; i++)
            {
                lv_detail.Columns.Add(capinfs[i].name, remainwid);
            }
            lv_detail.Columns.Add("State", 60);
        }

        private void btn_graph_Click(object sender, EventArgs e)
        {
            ChartForm form = new ChartForm("Load Profile", profileLists, capinfs);
            form.ShowDialog();
        }
    }
}
