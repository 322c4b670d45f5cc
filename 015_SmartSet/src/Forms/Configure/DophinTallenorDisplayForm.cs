/*
 * Two meter display-list forms reuse base forms and narrow them down. Each constructor lets the
 * base build the controls, adjusts them in InitializeComponent, and replaces the display list with
 * one whose three page lists come from the SimpleFactory singleton, keyed by code. On Load, and
 * only outside the designer, tabs are removed and captions renamed. DophinTallenorDisplayForm
 * rebuilds list rows with a decimal OBIS column, while DophinDisplayForm parses the meter's raw
 * display value into twelve-field records.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Forms.Tallenor;

namespace SmartSet.Forms.Configure
{
    public class DophinTallenorDisplayForm : TallenorDisplayForm
    {
        private System.ComponentModel.IContainer components;

        #region ¹¹Ôìº¯Êý
        /// <summary>
        /// Runs after the base constructor, so the inherited controls already exist when
        /// InitializeComponent changes them. The display list set by the base is then replaced by
        /// one whose scroll, standard and second lists are created by the factory from these codes.
        /// </summary>
        public DophinTallenorDisplayForm(BLL.DLMSOperator dlmsoper, MeterClass _meter)
            : base(dlmsoper, _meter)
        {
            InitializeComponent();
            displayListClass = new DisplayListClass();
            SimpleFactory sf = SimpleFactory.GetInstance();
            displayListClass.ScrollDisplayListClass = sf.CreateInstance("01005E621FFF");
            displayListClass.StandardDisplayListClass = sf.CreateInstance("01005E6220FF");
            displayListClass.SecondDisplayListClass = sf.CreateInstance("01005E6221FF");
        }
        #endregion
 
        private void DophinTallenorDisplayForm_Load(object sender, EventArgs e)
        {
            // The DesignMode check keeps the designer from removing tabs or renaming controls
            // while the form is being edited.
            if (!this.DesignMode)
            {
                this.tab_Scroll.Text = "Meter display list";
                this.tc_All.TabPages.Remove(tab_Manual);
                this.tc_All.TabPages.Remove(tab_Pagethree);
                this.panel1.SendToBack();
            }
        }

        /// <summary>
        /// Rebuilds the row from the DisplayOptions held in Tag, and leaves items with no Tag
        /// untouched. Clearing the sub-items first stops repeated calls from appending extra
        /// columns. The first column shows the 1-based position, so item 0 shows "1".
        /// </summary>
        protected override void FillListItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                DisplayOptions _display =(DisplayOptions) item.Tag;
                item.SubItems.Clear();
                item.Text = (item.Index + 1).ToString();
                item.SubItems.Add(_display.Description);
                item.SubItems.Add(GetOBisCodeDecemal(_display.OBISCode).ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only adjusts controls the base form created: the column captions, the client size and
        /// the Load hook. Layout is suspended and resumed in pairs so the changes take effect once.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.tc_All.SuspendLayout();
            this.tab_Scroll.SuspendLayout();
            this.tab_Manual.SuspendLayout();
            this.tab_Pagethree.SuspendLayout();
            this.SuspendLayout();
            this.columnHeader3.Text = "DisplayCode";
            this.columnHeader18.Text = "DisplayCode";
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(642, 531);
            this.Name = "DophinTallenorDisplayForm";
            this.Text = "DophinTallenorDisplayForm";
            this.Load += new EventHandler(this.DophinTallenorDisplayForm_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.tc_All.ResumeLayout(false);
            this.tab_Scroll.ResumeLayout(false);
            this.tab_Manual.ResumeLayout(false);
            this.tab_Pagethree.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }

    #region ÅÆÌå¶ÐÒ¢¹á×ÓÆÁ ÈôÉ¾³ýÏÂ²ÉÇ¿ÔÂÏÂ²É±»¶¯ÔÂ
    public class DophinDisplayForm : DisplayListForm
    {
        private System.ComponentModel.IContainer components;

        #region ¹¹Ôìº¯Êý
        public DophinDisplayForm(BLL.DLMSOperator dlmsoper, MeterClass _meter)
            : base(dlmsoper, _meter)
        {
            InitializeComponent();
            displayListClass = new DisplayListClass();
            SimpleFactory sf = SimpleFactory.GetInstance();
            displayListClass.ScrollDisplayListClass = sf.CreateInstance("01005E621FFF");
            displayListClass.StandardDisplayListClass = sf.CreateInstance("01005E6220FF");
            displayListClass.SecondDisplayListClass = sf.CreateInstance("01005E6221FF");
        }
        #endregion
        #region ÖØÐ´½âÎöº¯Êý
        /// <summary>
        /// Returns null for a null value or for an entry count that does not match the hex count in
        /// the first entry. For example, a first entry of "1" means one display, so the split must
        /// give exactly 14 entries: entries 1-12 fill one record and entry 13 is not read. A first
        /// entry that is not hex makes Convert.ToInt32 throw.
        /// </summary>
        internal override System.Collections.Generic.List<DisplayOptions> ParseDisplayValue(object objDataValue)
        {
            System.Collections.Generic.List<DisplayOptions> _displayOptionList = null;
            if (objDataValue == null)
            {
                return null;
            }
            string result = Global.ReBackSeparatorValues(Convert.ToString(objDataValue));
      
            string[] list = result.Split(';');

            if (list.Length > 0)
            {
                _displayOptionList = new System.Collections.Generic.List<DisplayOptions>();
                int DisplayNumber = Convert.ToInt32(list[0], 16);
                if ((list.Length - 1) != (12 * DisplayNumber + 1))
                {
                    return null;
                }
                for (int i = 1; i < (DisplayNumber * 12 + 1); i += 12)
                {
                    DisplayOptions _displayOptions = new DisplayOptions();

                    // Entries 1-4 are joined into ID, and entries 9-12 into OBISCode with a dot
                    // between the two pairs, so "A","B","C","D" give "AB.CD".
                    _displayOptions.ID = list[i] + list[i + 1] + list[i + 2] + list[i + 3];
                    _displayOptions.DecimalBit = list[i + 4];
                    _displayOptions.AttributeID = list[i + 5];
                    _displayOptions.UnitID = list[i + 6];
                    _displayOptions.OBISLen = list[i + 7];
                    _displayOptions.OBISCode = list[i + 8] + list[i + 9] + "." + list[i + 10] + list[i + 11];
                    _displayOptionList.Add(_displayOptions);
                }
            }
            return _displayOptionList;
        }
        #endregion
        #region FormLoad º¯Êý
        /// <summary>
        /// The radio-button captions and positions are swapped so "Page One" sits where the
        /// standard button was. The handler then checks that button and calls radioButton3_Click
        /// directly to load its list at start, because setting Checked in code does not raise
        /// Click.
        /// </summary>
        private void DophinDisplayForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.tc_DisplayControl.TabPages.Remove(tab_Message);
                this.tc_DisplayControl.TabPages.Remove(tab_Parameter);
                this.tc_DisplayControl.TabPages.Remove(tab_PowerOff);
                this.rb_Standard.Text = "Page Two";
                this.rb_Scroll.Text = "Page One";
                this.rb_Second.Visible = false;
                this.buttonSave.Visible = false;
                this.groupBox17.Text = "Page Two";
                this.groupBox16.Text = "Page One";
                Point l = rb_Scroll.Location;
                this.rb_Scroll.Location = this.rb_Standard.Location;
                this.rb_Standard.Location = l;
                this.rb_Scroll.Checked = true;
                this.radioButton3_Click(this.rb_Scroll, e);
                this.panel1.SendToBack();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1.SuspendLayout();
            this.tc_DisplayControl.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.tab_Parameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBacklightNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScrollDisplayCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBacklightPowerOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNoKeyPressout)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tab_PowerOff.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCommunicationLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numActiveTimesLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayTimeout)).BeginInit();
            this.SuspendLayout();
            this.tc_DisplayControl.Size = new Size(619, 565);
            this.lvDisplayListItems.Size = new Size(599, 297);
            this.groupBox19.Size = new Size(605, 324);
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(633, 600);
            this.Name = "DophinDisplayForm";
            this.Text = "DophinDisplayForm";
            this.Load += new EventHandler(this.DophinDisplayForm_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.tc_DisplayControl.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.tab_Parameter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBacklightNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScrollDisplayCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBacklightPowerOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNoKeyPressout)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_PowerOff.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCommunicationLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numActiveTimesLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayTimeout)).EndInit();
            this.ResumeLayout(false);
        }
    }
    #endregion
}
