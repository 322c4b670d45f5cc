using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The display list editor. tc_All shows the three lists of DisplayListClass (automatic
    /// scroll, manual scroll, second manual scroll) beside the catalogue lv_AllDisplayList; the
    /// radio buttons pick the list that Add and Remove work on. tc_DisplayControl holds the
    /// display parameters, the power-off display and the message page a model fills. Read reads
    /// the three lists and shows them through the Show*DisplayList hooks.
    /// </summary>
    public partial class DisplayListForm : SmartSet.Forms.Read.TabPageForm
    {
        protected DisplayListClass displayListClass;
        protected DLMSOperator dlmsOper;
        protected int meterSelected;

        protected TabControl tc_All = new TabControl();
        protected TabPage tab_Scroll = new TabPage("Automatic scroll");
        protected TabPage tab_Manual = new TabPage("Manual scroll");
        protected TabPage tab_Pagethree = new TabPage("Second manual scroll");
        protected ListView lv_AutomaticScrollList = List(), lv_ManualScrollList = List(), lv_SecondManualScrollList = List();
        protected ListView lv_AllDisplayList = List();
        protected ColumnHeader columnHeader1 = new ColumnHeader(), columnHeader2 = new ColumnHeader(), columnHeader3 = new ColumnHeader(),
            columnHeader4 = new ColumnHeader(), columnHeader5 = new ColumnHeader(), columnHeader6 = new ColumnHeader(), columnHeader7 = new ColumnHeader(),
            columnHeader8 = new ColumnHeader(), columnHeader9 = new ColumnHeader(), columnHeader18 = new ColumnHeader(),
            columnHeader32 = new ColumnHeader(), columnHeader33 = new ColumnHeader(), columnHeader34 = new ColumnHeader();
        protected RadioButton rb_Scroll = new RadioButton(), rb_Standard = new RadioButton(), rb_Second = new RadioButton();
        protected Button buttonSave = new Button();

        protected TabControl tc_DisplayControl = new TabControl();
        protected TabPage tab_Parameter = new TabPage("Display parameters");
        protected TabPage tab_PowerOff = new TabPage("Power off display");
        protected TabPage tab_Message = new TabPage("Message");
        protected ListView lvDisplayListItems = List(), lvScrollDisplayItems = List(), lvStandDisplayItems = List(), lvSecondDisplayItems = List();
        protected GroupBox groupBox1 = new GroupBox(), groupBox2 = new GroupBox(), groupBox16 = new GroupBox(), groupBox17 = new GroupBox(),
            groupBox18 = new GroupBox(), groupBox19 = new GroupBox();
        protected NumericUpDown numDisplayPeriod = Num(), numDisplayTimeout = Num(), numNoKeyPressout = Num(), numScrollDisplayCycle = Num(),
            numActiveTimesLimit = Num(), numCommunicationLimit = Num(), numBacklightNormal = Num(), numBacklightPowerOff = Num();
        protected Label label23 = new Label(), label24 = new Label(), label25 = new Label(), label26 = new Label(), label27 = new Label(),
            label132 = new Label(), label133 = new Label(), label134 = new Label(), label135 = new Label(), label136 = new Label(),
            label137 = new Label(), label138 = new Label(), label139 = new Label();

        public DisplayListForm()
        {
            InitControls();
        }

        public DisplayListForm(DLMSOperator dlmsoper, DisplayListClass displaylistclass)
            : this()
        {
            dlmsOper = dlmsoper;
            displayListClass = displaylistclass;
        }

        public DisplayListForm(DLMSOperator dlmsoper, MeterClass meter)
            : this(dlmsoper, meter == null ? null : meter.DisplayListClass)
        {
        }

        private static ListView List()
        {
            ListView lv = new ListView();
            lv.View = View.Details;
            lv.FullRowSelect = true;
            lv.HideSelection = false;
            lv.Dock = DockStyle.Fill;
            return lv;
        }

        private static NumericUpDown Num()
        {
            NumericUpDown n = new NumericUpDown();
            n.Maximum = 65535;
            return n;
        }

        private void InitControls()
        {
            tabPage1.Text = "Display list";
            foreach (ListView lv in new[] { lv_AutomaticScrollList, lv_ManualScrollList, lv_SecondManualScrollList })
                lv.Columns.AddRange(new[] { new ColumnHeader { Text = "No.", Width = 40 }, new ColumnHeader { Text = "Description", Width = 220 }, new ColumnHeader { Text = "ID", Width = 90 } });
            columnHeader1.Text = "No.";
            columnHeader2.Text = "Description";
            columnHeader2.Width = 220;
            columnHeader3.Text = "ID";
            lv_AllDisplayList.Columns.AddRange(new[] { columnHeader1, columnHeader2, columnHeader3 });
            Box(tab_Scroll, groupBox16, lv_AutomaticScrollList, lvScrollDisplayItems);
            Box(tab_Manual, groupBox17, lv_ManualScrollList, lvStandDisplayItems);
            Box(tab_Pagethree, groupBox18, lv_SecondManualScrollList, lvSecondDisplayItems);
            tc_All.TabPages.AddRange(new[] { tab_Scroll, tab_Manual, tab_Pagethree });
            tc_All.Dock = DockStyle.Fill;

            FlowLayoutPanel pick = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            rb_Scroll.Text = "Automatic scroll";
            rb_Standard.Text = "Manual scroll";
            rb_Second.Text = "Second manual scroll";
            foreach (RadioButton rb in new[] { rb_Scroll, rb_Standard, rb_Second })
            {
                rb.AutoSize = true;
                rb.Click += radioButton3_Click;
                pick.Controls.Add(rb);
            }
            Button add = new Button { Text = "Add >>", AutoSize = true };
            Button remove = new Button { Text = "<< Remove", AutoSize = true };
            add.Click += (s, e) => AddDisplayItem();
            remove.Click += (s, e) => RemoveDisplayItem();
            buttonSave.Text = "Save";
            buttonSave.AutoSize = true;
            pick.Controls.AddRange(new Control[] { add, remove, buttonSave });

            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
            Box(split.Panel1, groupBox19, lv_AllDisplayList, lvDisplayListItems);
            split.Panel2.Controls.Add(tc_All);

            groupBox1.Text = "Display";
            groupBox1.Dock = DockStyle.Fill;
            FlowLayoutPanel parameters = new FlowLayoutPanel { Dock = DockStyle.Fill };
            AddNumber(parameters, label23, "Display period (s)", numDisplayPeriod);
            AddNumber(parameters, label24, "Display timeout (s)", numDisplayTimeout);
            AddNumber(parameters, label25, "No key press timeout (s)", numNoKeyPressout);
            AddNumber(parameters, label26, "Scroll display cycles", numScrollDisplayCycle);
            AddNumber(parameters, label27, "Active times limit", numActiveTimesLimit);
            AddNumber(parameters, label132, "Communication limit", numCommunicationLimit);
            AddNumber(parameters, label133, "Backlight (normal)", numBacklightNormal);
            AddNumber(parameters, label134, "Backlight (power off)", numBacklightPowerOff);
            groupBox1.Controls.Add(parameters);
            tab_Parameter.Controls.Add(groupBox1);
            groupBox2.Text = "Power off display";
            groupBox2.Dock = DockStyle.Fill;
            tab_PowerOff.Controls.Add(groupBox2);
            tc_DisplayControl.TabPages.AddRange(new[] { tab_Parameter, tab_PowerOff, tab_Message });
            tc_DisplayControl.Dock = DockStyle.Bottom;
            tc_DisplayControl.Height = 160;

            tabPage1.Controls.Add(split);
            tabPage1.Controls.Add(pick);
            tabPage1.Controls.Add(tc_DisplayControl);
            btn_read.Click += btn_read_Click;
            btn_Set.Visible = false;
            rb_Scroll.Checked = true;
        }

        /// <summary>
        /// A list in its group box, with the box's list of the model forms (hidden until a model
        /// form lays it out): the model designers order and fill these group boxes.
        /// </summary>
        private static void Box(Control parent, GroupBox box, ListView shown, ListView model)
        {
            box.Dock = DockStyle.Fill;
            model.Visible = false;
            box.Controls.Add(model);
            box.Controls.Add(shown);
            parent.Controls.Add(box);
        }

        private static void AddNumber(FlowLayoutPanel panel, Label label, string text, NumericUpDown number)
        {
            label.Text = text;
            label.AutoSize = true;
            label.Margin = new Padding(3, 6, 3, 0);
            panel.Controls.Add(label);
            panel.Controls.Add(number);
        }

        /// <summary>The radio buttons bring their list's page to the front.</summary>
        protected void radioButton3_Click(object sender, EventArgs e)
        {
            ListView lv = GetSelectedListView();
            foreach (TabPage page in tc_All.TabPages)
                if (lv != null && page.Controls.Contains(lv))
                    tc_All.SelectedTab = page;
            DoSomeThings(lv);
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (displayListClass == null) return;
                Read(displayListClass.ReadScrollDisplayList, ShowScrollDisplayList, "Automatic scroll display list");
                Read(displayListClass.ReadStandardDisplayList, ShowStandardDisplayList, "Manual scroll display list");
                Read(displayListClass.ReadSecondDisplayList, ShowSecondDisplayList, "Second manual scroll display list");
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

        private void Read(Func<DLMSOperator, bool> read, Action show, string what)
        {
            if (read(dlmsOper))
            {
                show();
                ShowStatusText(Const.S_Read + what + " " + Const.S_Succ, en_state.en_normal);
            }
            else
            {
                ShowStatusText(Const.S_Read + what + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        /// <summary>Rows of a list view: number, description (ID when the catalogue has none) and ID.</summary>
        protected void ShowDisplayItems(List<DisplayOptions> list, ListView lv)
        {
            lv.Items.Clear();
            if (list == null) return;
            foreach (DisplayOptions d in list)
            {
                ListViewItem item = new ListViewItem((lv.Items.Count + 1).ToString());
                item.SubItems.Add(string.IsNullOrEmpty(d.Description) ? d.OBISCode : d.Description);
                item.SubItems.Add(d.ID);
                item.Tag = d;
                lv.Items.Add(item);
            }
        }

        protected virtual void LoadAllDisplayList() { }

        /// <summary>Copies the selected catalogue rows to the list picked by the radio buttons.</summary>
        protected virtual void AddDisplayItem()
        {
            ListView target = GetSelectedListView();
            if (target == null) return;
            foreach (ListViewItem item in lv_AllDisplayList.SelectedItems)
                target.Items.Add((ListViewItem)item.Clone());
        }

        protected virtual void RemoveDisplayItem()
        {
            ListView target = GetSelectedListView();
            if (target == null) return;
            foreach (ListViewItem item in target.SelectedItems)
                target.Items.Remove(item);
        }

        protected virtual void ShowStandardDisplayList() { ShowDisplayItems(ParseDisplayValue(displayListClass.StandardDisplayList), GetManualScrollListView()); }
        protected virtual void ShowScrollDisplayList() { ShowDisplayItems(ParseDisplayValue(displayListClass.ScrollDisplayList), GetAutomaticScrollListView()); }
        protected virtual void ShowSecondDisplayList() { ShowDisplayItems(ParseDisplayValue(displayListClass.SecondDisplayList), GetSecondManualScrollListView()); }
        protected virtual ListView GetManualScrollListView() { return lv_ManualScrollList; }
        protected virtual ListView GetAutomaticScrollListView() { return lv_AutomaticScrollList; }
        protected virtual ListView GetSecondManualScrollListView() { return lv_SecondManualScrollList; }

        protected virtual ListView GetSelectedListView()
        {
            if (rb_Standard.Checked) return GetManualScrollListView();
            if (rb_Second.Checked) return GetSecondManualScrollListView();
            return GetAutomaticScrollListView();
        }

        protected virtual void DoSomeThings(ListView listView) { }

        /// <summary>
        /// Splits a display list value ("count;12 fields per item;") into its items: ID (fields
        /// 0-3), decimals, attribute, unit, OBIS length and OBIS code (fields 8-11 as "ab.cd").
        /// Returns null when the field count does not match the item count.
        /// </summary>
        internal virtual List<DisplayOptions> ParseDisplayValue(object objDataValue)
        {
            if (objDataValue == null) return null;
            string[] f = Global.ReBackSeparatorValues(Convert.ToString(objDataValue)).Split(';');
            int count = Convert.ToInt32(f[0], 16);
            if (f.Length - 1 != 12 * count + 1) return null;
            List<DisplayOptions> list = new List<DisplayOptions>();
            for (int i = 1; i < count * 12 + 1; i += 12)
            {
                DisplayOptions d = new DisplayOptions();
                d.ID = f[i] + f[i + 1] + f[i + 2] + f[i + 3];
                d.DecimalBit = f[i + 4];
                d.AttributeID = f[i + 5];
                d.UnitID = f[i + 6];
                d.OBISLen = f[i + 7];
                d.OBISCode = f[i + 8] + f[i + 9] + "." + f[i + 10] + f[i + 11];
                list.Add(d);
            }
            return list;
        }
    }
}
