using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    /// <summary>
    /// Edits the meter's display lists: one page per configured list object (an octet string of
    /// the item count, then per item its ID, decimal bits, attribute, unit, OBIS length and OBIS
    /// code), filled from the display items of Configure\XMLDisplayLists.xml for single phase
    /// (SP) or poly phase (PP) meters.
    /// </summary>
    public class DisplayControlForm : BasicForm
    {
        protected DLMSOperator dlmsOper;
        protected ConfigListClass configListClass;
        protected ListView lvDisplayListItems;
        protected RadioButton radioButtonSP;
        protected RadioButton radioButtonPP;
        protected TabControl tcDisplayLists;
        protected Button btn_Add;
        protected Button btn_Remove;
        protected Button btn_read;
        protected Button btn_Set;
        protected Button btn_exit;

        public DisplayControlForm()
        {
            InitializeComponent();
        }

        public DisplayControlForm(ConfigListClass commList, DLMSOperator dlms)
        {
            InitializeComponent();
            this.configListClass = commList;
            this.dlmsOper = dlms;
            if (commList != null)
            {
                foreach (ConfigureClass item in commList.dataItemList)
                {
                    TabPage page = new TabPage(item.name);
                    page.Tag = item;
                    page.Controls.Add(NewItemList());
                    tcDisplayLists.TabPages.Add(page);
                }
            }
            this.Load += delegate { FillAllDisplayItem(); };
        }

        private static ListView NewItemList()
        {
            ListView lv = new ListView();
            lv.View = View.Details;
            lv.FullRowSelect = true;
            lv.HideSelection = false;
            lv.Dock = DockStyle.Fill;
            foreach (string column in new string[] { "ID", "Description", "Decimal", "Attribute", "Unit", "OBIS length", "OBIS" })
                lv.Columns.Add(column, column == "Description" ? 160 : 70);
            return lv;
        }

        private static ListViewItem NewRow(DisplayOptions option)
        {
            return new ListViewItem(new string[] { option.ID, option.Description, option.DecimalBit, option.AttributeID, option.UnitID, option.OBISLen, option.OBISCode }) { Tag = option };
        }

        /// <summary>
        /// The items offered: the common section and the section of the chosen meter type.
        /// </summary>
        protected virtual void FillAllDisplayItem()
        {
            Global.LoadALLDisplayListItems(this.lvDisplayListItems, radioButtonSP.Checked ? 0 : 1);
        }

        private ListView CurrentList()
        {
            TabPage page = tcDisplayLists.SelectedTab;
            return page == null ? null : (ListView)page.Controls[0];
        }

        private static List<DisplayOptions> ParseDisplayValue(object value)
        {
            if (value == null)
                return null;
            string[] parts = Global.ReBackSeparatorValues(Convert.ToString(value)).Split(';');
            int num = Convert.ToInt32(parts[0], 16);
            if (parts.Length - 1 != 12 * num + 1)
                return null;
            List<DisplayOptions> list = new List<DisplayOptions>();
            for (int i = 1; i < num * 12 + 1; i += 12)
            {
                DisplayOptions option = new DisplayOptions();
                option.ID = parts[i] + parts[i + 1] + parts[i + 2] + parts[i + 3];
                option.DecimalBit = parts[i + 4];
                option.AttributeID = parts[i + 5];
                option.UnitID = parts[i + 6];
                option.OBISLen = parts[i + 7];
                option.OBISCode = parts[i + 8] + parts[i + 9] + "." + parts[i + 10] + parts[i + 11];
                list.Add(option);
            }
            return list;
        }

        private static string BuildDisplayValue(ListView lv)
        {
            StringBuilder result = new StringBuilder(lv.Items.Count.ToString("X2"));
            foreach (ListViewItem row in lv.Items)
            {
                DisplayOptions option = (DisplayOptions)row.Tag;
                result.Append(option.ID).Append(option.DecimalBit).Append(option.AttributeID).Append(option.UnitID)
                    .Append(option.OBISLen).Append(Global.SplitDecimal(option.OBISCode));
            }
            return result.ToString();
        }

        private void Run(Button sender, Action<TabPage, ConfigureClass> action)
        {
            TabPage page = tcDisplayLists.SelectedTab;
            if (page == null || dlmsOper == null || ((ConfigureClass)page.Tag).Strategy == null)
                return;
            Global.Start(sender, this);
            try
            {
                action(page, (ConfigureClass)page.Tag);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender, this);
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Run((Button)sender, delegate (TabPage page, ConfigureClass item)
            {
                List<DisplayOptions> list = item.ReadItem(dlmsOper) == null ? null : ParseDisplayValue(item.objValue);
                if (list == null)
                {
                    ShowStatusText(Const.S_Read + page.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return;
                }
                ListView lv = CurrentList();
                lv.Items.Clear();
                foreach (DisplayOptions option in list)
                    lv.Items.Add(NewRow(option));
                ShowStatusText(Const.S_Read + page.Text + " " + Const.S_Succ, en_state.en_normal);
            });
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Run((Button)sender, delegate (TabPage page, ConfigureClass item)
            {
                item.objValue = BuildDisplayValue(CurrentList());
                if (item.SetItem(dlmsOper))
                    ShowStatusText(Const.S_Set + page.Text + " " + Const.S_Succ, en_state.en_normal);
                else
                    ShowStatusText(Const.S_Set + page.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            });
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            ListView lv = CurrentList();
            if (lv == null)
                return;
            List<DisplayOptions> all = new List<DisplayOptions>();
            Global.LoadALLDisplayListItems(all, all, all);
            foreach (ListViewItem row in lvDisplayListItems.SelectedItems)
            {
                DisplayOptions option = all.Find(o => o.ID == row.Text.ToUpper());
                if (option.ID != null)
                    lv.Items.Add(NewRow(option));
            }
        }

        private void btn_Remove_Click(object sender, EventArgs e)
        {
            ListView lv = CurrentList();
            if (lv == null)
                return;
            foreach (ListViewItem row in lv.SelectedItems)
                lv.Items.Remove(row);
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
                onDelagateClose();
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                FillAllDisplayItem();
        }

        private Button NewButton(string text, int x, int y, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.SetBounds(x, y, 90, 28);
            button.Click += click;
            return button;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            radioButtonSP = new RadioButton();
            radioButtonSP.Text = "Single Phase";
            radioButtonSP.SetBounds(12, 8, 120, 22);
            radioButtonSP.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            radioButtonPP = new RadioButton();
            radioButtonPP.Text = "Poly Phase";
            radioButtonPP.Checked = true;
            radioButtonPP.SetBounds(140, 8, 120, 22);
            radioButtonPP.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            lvDisplayListItems = NewItemList();
            lvDisplayListItems.Dock = DockStyle.None;
            lvDisplayListItems.SetBounds(12, 34, 300, 480);
            btn_Add = NewButton(">>", 320, 200, new EventHandler(btn_Add_Click));
            btn_Remove = NewButton("<<", 320, 240, new EventHandler(btn_Remove_Click));
            tcDisplayLists = new TabControl();
            tcDisplayLists.SetBounds(418, 8, 215, 506);
            btn_read = NewButton("Read", 343, 526, new EventHandler(btn_read_Click));
            btn_Set = NewButton("Set to meter", 443, 526, new EventHandler(btn_Set_Click));
            btn_exit = NewButton("Exit", 543, 526, new EventHandler(btn_exit_Click));
            this.Controls.AddRange(new Control[] { radioButtonSP, radioButtonPP, lvDisplayListItems, btn_Add, btn_Remove, tcDisplayLists, btn_read, btn_Set, btn_exit });
            this.ClientSize = new System.Drawing.Size(645, 574);
            this.Name = "DisplayControlForm";
            this.Text = "Display control";
            this.ResumeLayout(false);
        }
    }
}
