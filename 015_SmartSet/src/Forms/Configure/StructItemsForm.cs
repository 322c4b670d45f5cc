using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// One grid row per item of a STRUCT2DEC/STRUCT4DEC/STRUCT2STRING list: its name and its
    /// structure's values (numbers in decimal). Read reads every item, Set writes every item.
    /// </summary>
    public class StructItemsForm : SmartSet.Forms.Read.TabPageForm
    {
        protected DLMSOperator dlmsOper;
        protected List<StructItemClass> items = new List<StructItemClass>();
        protected DataGridView dgv_Items = new DataGridView();

        public StructItemsForm()
        {
        }

        public StructItemsForm(IEnumerable<StructItemClass> list, string[] headers, DLMSOperator dlmsoper)
        {
            dlmsOper = dlmsoper;
            if (list != null) items.AddRange(list);
            dgv_Items.Dock = DockStyle.Fill;
            dgv_Items.AllowUserToAddRows = false;
            dgv_Items.Columns.Add("Name", "Name");
            dgv_Items.Columns[0].ReadOnly = true;
            foreach (string h in headers)
                dgv_Items.Columns.Add(h, h);
            foreach (StructItemClass item in items)
                dgv_Items.Rows.Add(item.name);
            tabPage1.Controls.Add(dgv_Items);
            btn_read.Click += (s, e) => Run((Button)s, Read);
            btn_Set.Click += (s, e) => Run((Button)s, Set);
        }

        private void Run(Button button, Action action)
        {
            Global.Start(button, this);
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(button, this);
            }
        }

        private void Read()
        {
            for (int r = 0; r < items.Count; r++)
            {
                items[r].Read(dlmsOper);
                for (int m = 0; m < items[r].Members.Count && m + 1 < dgv_Items.Columns.Count; m++)
                    dgv_Items.Rows[r].Cells[m + 1].Value = StructValues.Show(items[r].Members[m].Key, items[r].Members[m].Value);
                ShowStatusText(Const.S_Read + items[r].name + " " + Const.S_Succ, en_state.en_normal);
            }
        }

        private void Set()
        {
            for (int r = 0; r < items.Count; r++)
            {
                List<KeyValuePair<string, string>> members = new List<KeyValuePair<string, string>>();
                for (int m = 0; m + 1 < dgv_Items.Columns.Count; m++)
                {
                    string type = items[r].TypeOf(m);
                    members.Add(new KeyValuePair<string, string>(type, StructValues.Parse(type, Convert.ToString(dgv_Items.Rows[r].Cells[m + 1].Value))));
                }
                items[r].Members = members;
                if (items[r].Set(dlmsOper))
                    ShowStatusText(Const.S_Set + items[r].name + " " + Const.S_Succ, en_state.en_normal);
                else
                    ShowStatusText(Const.S_Set + items[r].name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }
    }
}
