using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The display-control tabs the model display forms (Tuna, IvoryHK, Crot, Apus, Dophin) lay out
    /// and fill: the item catalogue and the scroll/standard/second lists, chosen by the radio buttons,
    /// the display parameter and power-off pages. Read shows the chosen list; Save writes it back.
    /// </summary>
    public partial class DisplayListForm
    {
        protected int meterSelected;
        protected TabControl tc_DisplayControl = new TabControl();
        protected TabPage tab_List = new TabPage("Display list"), tab_Parameter = new TabPage("Display parameter"), tab_PowerOff = new TabPage("Power off display"), tab_Message = new TabPage("Message");
        protected GroupBox groupBox19 = new GroupBox(), groupBox16 = new GroupBox(), groupBox17 = new GroupBox(), groupBox18 = new GroupBox(), groupBox1 = new GroupBox(), groupBox2 = new GroupBox();
        protected ListView lvDisplayListItems = NewList(true), lvScrollDisplayItems = NewList(false), lvStandDisplayItems = NewList(false), lvSecondDisplayItems = NewList(false);
        protected RadioButton rb_Scroll = new RadioButton(), rb_Standard = new RadioButton(), rb_Second = new RadioButton();
        protected NumericUpDown numDisplayPeriod = new NumericUpDown(), numBacklightNormal = new NumericUpDown(), numScrollDisplayCycle = new NumericUpDown(), numBacklightPowerOff = new NumericUpDown(), numNoKeyPressout = new NumericUpDown(),
            numCommunicationLimit = new NumericUpDown(), numActiveTimesLimit = new NumericUpDown(), numDisplayTimeout = new NumericUpDown();
        protected Label label132 = new Label(), label133 = new Label(), label134 = new Label(), label135 = new Label(), label136 = new Label(), label137 = new Label(), label138 = new Label(), label139 = new Label(),
            label23 = new Label(), label24 = new Label(), label25 = new Label(), label26 = new Label(), label27 = new Label();
        protected Button buttonSave = new Button(), btnAddItem = new Button(), btnRemoveItem = new Button();

        private static ListView NewList(bool check)
        {
            ListView lv = new ListView { View = View.Details, FullRowSelect = true, GridLines = true, CheckBoxes = check, Dock = DockStyle.Fill };
            lv.Columns.Add("NO.", 63); lv.Columns.Add("Description", 300); lv.Columns.Add("OBIS code", 100);
            return lv;
        }

        /// <summary>Puts the controls in their pages over the body and wires the buttons; called by both constructors.</summary>
        private void InitDisplayControls()
        {
            groupBox19.Controls.Add(lvDisplayListItems); groupBox19.Text = "Display items"; groupBox19.SetBounds(3, 30, 600, 250);
            groupBox16.Controls.Add(lvScrollDisplayItems); groupBox16.Text = "Scroll display items";
            groupBox17.Controls.Add(lvStandDisplayItems); groupBox17.Text = "Standard display items";
            groupBox18.Controls.Add(lvSecondDisplayItems); groupBox18.Text = "Second display items";
            rb_Scroll.SetBounds(94, 4, 100, 20); rb_Scroll.Text = "Scroll"; rb_Scroll.Checked = true;
            rb_Standard.SetBounds(200, 4, 100, 20); rb_Standard.Text = "Standard";
            rb_Second.SetBounds(310, 4, 100, 20); rb_Second.Text = "Second";
            btnAddItem.SetBounds(3, 283, 80, 25); btnAddItem.Text = "Add"; btnRemoveItem.SetBounds(90, 283, 80, 25); btnRemoveItem.Text = "Remove";
            buttonSave.SetBounds(177, 283, 80, 25); buttonSave.Text = "Save";
            foreach (GroupBox g in new[] { groupBox16, groupBox17, groupBox18 }) g.SetBounds(3, 311, 600, 170);
            foreach (RadioButton rb in new[] { rb_Scroll, rb_Standard, rb_Second }) rb.Click += radioButton3_Click;
            tab_List.Controls.AddRange(new Control[] { rb_Scroll, rb_Standard, rb_Second, groupBox19, btnAddItem, btnRemoveItem, buttonSave, groupBox16, groupBox17, groupBox18 });
            groupBox1.Controls.AddRange(new Control[] { label133, numNoKeyPressout, label139, label136, numScrollDisplayCycle, label138, label132, numDisplayPeriod, label137, label134, numBacklightNormal, label135, numBacklightPowerOff });
            groupBox2.Controls.AddRange(new Control[] { label23, numActiveTimesLimit, label24, numDisplayTimeout, label26, label25, numCommunicationLimit, label27 });
            label133.Text = "Button scroll timeout:"; label136.Text = "Scroll display cycle:"; label132.Text = "Display period:"; label134.Text = "Backlight (normal):";
            label135.Text = "Backlight (power off):"; label23.Text = "Active times limit:"; label24.Text = "Display timeout:"; label25.Text = "Communication limit:";
            label139.Text = label138.Text = label137.Text = label26.Text = label27.Text = "s";
            tab_Parameter.Controls.Add(groupBox1); tab_PowerOff.Controls.Add(groupBox2);
            tc_DisplayControl.TabPages.AddRange(new[] { tab_List, tab_Parameter, tab_PowerOff, tab_Message });
            tc_DisplayControl.Dock = DockStyle.Fill;
            pnl_Body.Controls.Add(tc_DisplayControl);
            tc_DisplayControl.BringToFront();
            btnAddItem.Click += (s, e) => AddDisplayItem();
            btnRemoveItem.Click += (s, e) => { RemoveDisplayItem(); DoSomeThings(GetSelectedListView()); };
            buttonSave.Click += (s, e) => SetChosenDisplayList();
            Load += (s, e) => { LoadAllDisplayList(); radioButton3_Click(rb_Scroll, e); };
        }

        /// <summary>Shows the list group of the chosen radio button and hides the other two.</summary>
        protected void radioButton3_Click(object sender, EventArgs e)
        {
            groupBox16.Visible = rb_Scroll.Checked;
            groupBox17.Visible = rb_Standard.Checked;
            groupBox18.Visible = rb_Second.Checked;
        }

        /// <summary>Reads the list the radio buttons choose and shows it; the value rows read as before.</summary>
        public override void ReadDataItemList()
        {
            base.ReadDataItemList();
            if (displayListClass == null) return;
            if (rb_Standard.Checked ? displayListClass.ReadStandardDisplayList(dlmsOper) : rb_Second.Checked ? displayListClass.ReadSecondDisplayList(dlmsOper) : displayListClass.ReadScrollDisplayList(dlmsOper))
            {
                if (rb_Standard.Checked) ShowStandardDisplayList(); else if (rb_Second.Checked) ShowSecondDisplayList(); else ShowScrollDisplayList();
                ShowStatusText(Const.S_Read + ChosenListName() + Const.S_Succ);
            }
            else
                ShowStatusText(Const.S_Read + ChosenListName() + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
        }

        private string ChosenListName()
        {
            return (rb_Standard.Checked ? rb_Standard.Text : rb_Second.Checked ? rb_Second.Text : rb_Scroll.Text) + " list ";
        }

        /// <summary>Writes the chosen list view back as "count, then per item ID, decimals, attribute, unit, OBIS length and OBIS code" and sets it.</summary>
        private void SetChosenDisplayList()
        {
            ListView lv = rb_Standard.Checked ? GetManualScrollListView() ?? lvStandDisplayItems : rb_Second.Checked ? GetSecondManualScrollListView() ?? lvSecondDisplayItems : GetAutomaticScrollListView() ?? lvScrollDisplayItems;
            if (displayListClass == null || lv == null) return;
            StringBuilder result = new StringBuilder(lv.Items.Count.ToString("X2"));
            foreach (ListViewItem item in lv.Items)
            {
                if (!(item.Tag is DisplayOptions)) continue;
                DisplayOptions opt = (DisplayOptions)item.Tag;
                result.Append(opt.ID + opt.DecimalBit + opt.AttributeID + opt.UnitID + opt.OBISLen + Global.SplitDecimal(opt.OBISCode));
            }
            bool ok;
            if (rb_Standard.Checked) { displayListClass.StandardDisplayList = result.ToString(); ok = displayListClass.SetStandardDisplayList(dlmsOper); }
            else if (rb_Second.Checked) { displayListClass.SecondDisplayList = result.ToString(); ok = displayListClass.SetSecondDisplayList(dlmsOper); }
            else { displayListClass.ScrollDisplayList = result.ToString(); ok = displayListClass.SetScrollDisplayList(dlmsOper); }
            if (ok) ShowStatusText(Const.S_Set + ChosenListName() + Const.S_Succ);
            else ShowStatusText(Const.S_Set + ChosenListName() + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
        }
    }
}
