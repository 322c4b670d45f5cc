using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Lists meter objects (DataItems) with their values. Read reads the checked ones; where the
    /// list may be written, Set writes the value box to the selected one.
    /// </summary>
    public class DataItemListForm : TabPageForm
    {
        protected DLMSOperator dlmsOper;
        protected ListView lv_Items;
        protected TextBox tb_Value;

        public DataItemListForm()
        {
            InitializeComponent();
        }

        public DataItemListForm(DLMSOperator dlms, string title, IEnumerable<DataItem> items, bool settable)
        {
            InitializeComponent();
            dlmsOper = dlms;
            tabPage1.Text = title;
            foreach (DataItem d in items)
                lv_Items.Items.Add(new ListViewItem(new string[] { d.Name, d.OBIS, d.Result }) { Tag = d, Checked = true });
            btn_Set.Visible = tb_Value.Visible = settable;
        }

        private void Run(object sender, Action<ListViewItem, DataItem> action, bool checkedOnly)
        {
            Global.Start((Button)sender, this);
            try
            {
                foreach (ListViewItem item in checkedOnly ? (System.Collections.IList)lv_Items.CheckedItems : lv_Items.SelectedItems)
                    action(item, (DataItem)item.Tag);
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

        private void Report(string what, DataItem d, bool ok)
        {
            ShowStatusText(what + d.Name + " " + (ok ? Const.S_Succ : Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage), ok ? en_state.en_normal : en_state.en_error);
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Run(sender, (item, d) =>
            {
                bool ok = d.Read(dlmsOper, true);
                item.SubItems[2].Text = d.Result;
                Report(Const.S_Read, d, ok);
            }, true);
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Run(sender, (item, d) =>
            {
                bool ok = d.Set(dlmsOper, tb_Value.Text.Trim());
                if (ok)
                    item.SubItems[2].Text = d.Result = tb_Value.Text.Trim();
                Report(Const.S_Set, d, ok);
            }, false);
        }

        private void lv_Items_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_Items.SelectedItems.Count > 0)
                tb_Value.Text = ((DataItem)lv_Items.SelectedItems[0].Tag).ResultNoUnit;
        }

        private void InitializeComponent()
        {
            this.lv_Items = new ListView() { View = View.Details, CheckBoxes = true, FullRowSelect = true, GridLines = true, MultiSelect = false, Dock = DockStyle.Fill };
            this.lv_Items.Columns.Add("Name", 300);
            this.lv_Items.Columns.Add("OBIS", 130);
            this.lv_Items.Columns.Add("Value", 180);
            this.lv_Items.SelectedIndexChanged += new EventHandler(this.lv_Items_SelectedIndexChanged);
            this.tb_Value = new TextBox() { Dock = DockStyle.Bottom };
            this.tabPage1.Controls.Add(this.lv_Items);
            this.tabPage1.Controls.Add(this.tb_Value);
            this.lv_Items.BringToFront();
            this.btn_read.Visible = true;
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            this.btn_Set.Click += new EventHandler(this.btn_Set_Click);
            this.Name = "DataItemListForm";
        }
    }
}
